Private Sub UserForm_Initialize()
    Dim v As Variant
    Dim i As Long
    For Each v In Array({0})
        lstItem.AddItem v
        If v = "{1}" Then lstItem.Selected(i) = True
        i = i + 1
    Next v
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
