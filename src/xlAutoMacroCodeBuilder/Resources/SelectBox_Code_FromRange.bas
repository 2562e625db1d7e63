Private Sub UserForm_Initialize()
    Dim cell As Range
    Dim i As Long
    For Each cell In ThisWorkbook.Worksheets("{0}").Range("{1}").Cells
{2}
    Next cell
End Sub

Private Sub btnOK_Click()
    Dim i As Long
    Dim strSelected As String
    For i = 0 To lstItem.ListCount - 1
        If lstItem.Selected(i) Then
            'Insert code here for the selected item lstItem.List(i)
            strSelected = strSelected & lstItem.List(i) & vbNewLine
        End If
    Next i
    Unload Me
    If strSelected <> "" Then MsgBox strSelected, vbInformation
End Sub

Private Sub btnCancel_Click()
    Unload Me
End Sub
