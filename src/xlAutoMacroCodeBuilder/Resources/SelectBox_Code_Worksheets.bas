Private Sub UserForm_Initialize()
    Dim ws As Worksheet
    Dim i As Long
    For Each ws In ThisWorkbook.Worksheets
{0}
    Next ws
End Sub

Private Sub btnOK_Click()
    Dim ws As Worksheet
    Dim i As Long
    Me.Hide
    For i = 0 To lstItem.ListCount - 1
        If lstItem.Selected(i) Then
            Set ws = ThisWorkbook.Worksheets(lstItem.List(i))
            {1}
        End If
    Next i
    Unload Me
End Sub

Private Sub btnCancel_Click()
    Unload Me
End Sub
