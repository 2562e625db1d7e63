'Email Sender: To F4, CC F6, BCC F8, Subject F10, Body C15. The buttons call the procedures below.

'Sends the email (or saves it as a draft) through Outlook, with the chosen ranges and files.
Public Sub btnSendEmail_Click()
    Dim olApp As Object, olMail As Object
    Dim strBody As String, strHtml As String, strFile As String, strDir As String
    Dim colFiles As New Collection
    Dim i As Long, v As Variant

    If Trim(Me.Range("F4").Value) = "" Then
        MsgBox "Enter at least one recipient in To.", vbExclamation
        Exit Sub
    End If
    strDir = Environ("TEMP") & Application.PathSeparator
    strBody = Me.Range("C15").Value

    If Me.CheckBoxes("chkAttachment").Value = xlOn Then
        If Me.CheckBoxes("chkThisWorkbook").Value = xlOn Then
            If Me.OptionButtons("optWorksheets").Value = xlOn Then
                With Me.ListBoxes("lstWorksheets")
                    For i = 1 To .ListCount
                        If .Selected(i) Then
                            If Me.CheckBoxes("chkAsIndividualFiles").Value = xlOn Then
                                colFiles.Add SaveSheetsCopy(Array(.List(i)), strDir & .List(i))
                            Else
                                strFile = strFile & "|" & .List(i)
                            End If
                        End If
                    Next i
                End With
                If strFile <> "" Then colFiles.Add SaveSheetsCopy(Split(Mid(strFile, 2), "|"), strDir & "Worksheets")
            End If
            'The full workbook, also when no worksheet is chosen
            If colFiles.Count = 0 Then
                If Me.CheckBoxes("chkSaveAsPDF").Value = xlOn Then
                    strFile = strDir & ThisWorkbook.Name & ".pdf"
                    ThisWorkbook.ExportAsFixedFormat Type:=xlTypePDF, Filename:=strFile
                Else
                    strFile = strDir & ThisWorkbook.Name
                    ThisWorkbook.SaveCopyAs strFile
                End If
                colFiles.Add strFile
            End If
        End If
        If Me.CheckBoxes("chkOtherFiles").Value = xlOn Then
            With Me.ListBoxes("lstOtherFiles")
                For i = 1 To .ListCount
                    colFiles.Add .List(i)
                Next i
            End With
        End If
    End If

    On Error Resume Next
    Set olApp = GetObject(, "Outlook.Application")
    On Error GoTo 0
    If olApp Is Nothing Then Set olApp = CreateObject("Outlook.Application")
    Set olMail = olApp.CreateItem(0)
    With olMail
        .To = Me.Range("F4").Value
        .CC = Me.Range("F6").Value
        .BCC = Me.Range("F8").Value
        .Subject = Me.Range("F10").Value
        If Me.CheckBoxes("chkTables").Value = xlOn And Me.ListBoxes("lstTables").ListCount > 0 Then
            strHtml = "<p>" & Replace(HtmlText(strBody), vbLf, "<br>") & "</p>"
            For i = 1 To Me.ListBoxes("lstTables").ListCount
                strHtml = strHtml & RangeToHtml(Application.Range(Me.ListBoxes("lstTables").List(i)))
            Next i
            .HTMLBody = strHtml
        Else
            .Body = strBody
        End If
        For Each v In colFiles
            .Attachments.Add v
        Next v
        If Me.OptionButtons("optCreateDraftinOutlook").Value = xlOn Then
            .Save
            MsgBox "The email was saved in Outlook's Drafts.", vbInformation
        Else
            .Send
            MsgBox "The email was sent.", vbInformation
        End If
    End With
End Sub

Public Sub btnAddSendTo_Click()
    AddAddress "F4"
End Sub

Public Sub btnAddCC_Click()
    AddAddress "F6"
End Sub

Public Sub btnAddBCC_Click()
    AddAddress "F8"
End Sub

'Adds the ranges picked by the user to lstTables, as their external addresses.
Public Sub btnAddRange_Click()
    Dim rng As Range
    On Error Resume Next
    Set rng = Application.InputBox("Select the range to include in the email body", "Add Range", Type:=8)
    On Error GoTo 0
    If rng Is Nothing Then Exit Sub
    Me.Unprotect
    Me.ListBoxes("lstTables").AddItem rng.Address(External:=True)
    Me.Protect
End Sub

Public Sub btnRemoveRange_Click()
    RemoveSelected "lstTables"
End Sub

'Adds the files picked by the user to lstOtherFiles.
Public Sub btnAddFile_Click()
    Dim vFiles As Variant, v As Variant
    vFiles = Application.GetOpenFilename(Title:="Add File", MultiSelect:=True)
    If Not IsArray(vFiles) Then Exit Sub
    Me.Unprotect
    For Each v In vFiles
        Me.ListBoxes("lstOtherFiles").AddItem v
    Next v
    Me.Protect
End Sub

Public Sub btnRemoveFile_Click()
    RemoveSelected "lstOtherFiles"
End Sub

'Lists the workbook's sheets in lstWorksheets each time this sheet is shown.
Private Sub Worksheet_Activate()
    Dim ws As Worksheet
    Me.Unprotect
    With Me.ListBoxes("lstWorksheets")
        .RemoveAllItems
        .MultiSelect = xlSimple
        For Each ws In ThisWorkbook.Worksheets
            If ws.Name <> Me.Name Then .AddItem ws.Name
        Next ws
    End With
    Me.Protect
End Sub

'Appends an address typed by the user to the cell strCell, separated by "; ".
Private Sub AddAddress(strCell As String)
    Dim strAddress As String
    strAddress = Trim(InputBox("Email address:", "Add Recipient"))
    If strAddress = "" Then Exit Sub
    If Trim(Me.Range(strCell).Value) = "" Then
        Me.Range(strCell).Value = strAddress
    Else
        Me.Range(strCell).Value = Me.Range(strCell).Value & "; " & strAddress
    End If
End Sub

Private Sub RemoveSelected(strList As String)
    With Me.ListBoxes(strList)
        If .ListIndex > 0 Then
            Me.Unprotect
            .RemoveItem .ListIndex
            Me.Protect
        End If
    End With
End Sub

'Copies the sheets named in vNames to a new workbook and saves it as strFile (.pdf or .xlsx); returns the file.
Private Function SaveSheetsCopy(vNames As Variant, strFile As String) As String
    ThisWorkbook.Worksheets(vNames).Copy
    Application.DisplayAlerts = False
    If Me.CheckBoxes("chkSaveAsPDF").Value = xlOn Then
        strFile = strFile & ".pdf"
        ActiveWorkbook.ExportAsFixedFormat Type:=xlTypePDF, Filename:=strFile
    Else
        strFile = strFile & ".xlsx"
        ActiveWorkbook.SaveAs Filename:=strFile, FileFormat:=xlOpenXMLWorkbook
    End If
    ActiveWorkbook.Close SaveChanges:=False
    Application.DisplayAlerts = True
    SaveSheetsCopy = strFile
End Function

Private Function HtmlText(ByVal s As String) As String
    HtmlText = Replace(Replace(Replace(s, "&", "&amp;"), "<", "&lt;"), ">", "&gt;")
End Function

Private Function RangeToHtml(rng As Range) As String
    Dim r As Range, c As Range, s As String
    s = "<table border=""1"" cellspacing=""0"" cellpadding=""3"">"
    For Each r In rng.Rows
        s = s & "<tr>"
        For Each c In r.Cells
            s = s & "<td>" & HtmlText(c.Text) & "</td>"
        Next c
        s = s & "</tr>"
    Next r
    RangeToHtml = s & "</table><br>"
End Function
