Private Sub UserForm_Initialize()
    Dim nm As Name
    Dim i As Long
    For Each nm In ThisWorkbook.Names
{0}
    Next nm
End Sub

Private Sub btnOK_Click()
    Dim i As Long
    Me.Hide
    For i = 0 To lstItem.ListCount - 1
        If lstItem.Selected(i) Then
            {1}
        End If
    Next i
    Unload Me
End Sub

Private Sub btnCancel_Click()
    Unload Me
End Sub
