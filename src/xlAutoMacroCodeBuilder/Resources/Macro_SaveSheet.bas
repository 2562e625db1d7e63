'Saves the sheet ws in strPath as a PDF (strExt ".pdf") or as a workbook of its own (strExt ".xlsx")
'and returns the full path of the saved file.
Function SaveSheet(ws As Worksheet, strPath As String, strExt As String) As String
    Dim strFile As String
    strFile = strPath
    If Right(strFile, 1) <> Application.PathSeparator Then strFile = strFile & Application.PathSeparator
    strFile = strFile & ws.Name & strExt
    If LCase(strExt) = ".pdf" Then
        ws.ExportAsFixedFormat Type:=xlTypePDF, Filename:=strFile
    Else
        ws.Copy
        Application.DisplayAlerts = False
        ActiveWorkbook.SaveAs Filename:=strFile, FileFormat:=xlOpenXMLWorkbook
        ActiveWorkbook.Close SaveChanges:=False
        Application.DisplayAlerts = True
    End If
    SaveSheet = strFile
End Function
