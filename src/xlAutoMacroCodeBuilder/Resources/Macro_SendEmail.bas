'Sends an email through Outlook (late-bound), with the file strAttachment attached when it is not empty.
Sub Send_Email(strTo, strCC, strBCC, strSubject, strBody, strAttachment)
    Dim olApp As Object
    Dim olMail As Object
    On Error Resume Next
    Set olApp = GetObject(, "Outlook.Application")
    On Error GoTo 0
    If olApp Is Nothing Then Set olApp = CreateObject("Outlook.Application")
    Set olMail = olApp.CreateItem(0)
    With olMail
        .To = strTo
        .CC = strCC
        .BCC = strBCC
        .Subject = strSubject
        .Body = strBody
        If strAttachment <> "" Then .Attachments.Add strAttachment
        .Send
    End With
    Set olMail = Nothing
    Set olApp = Nothing
End Sub
