'Saves the workbook wb as a PDF in strPath, named like the workbook, and returns the PDF's full path.
Function SaveWorkbookasPDF(wb As Workbook, strPath As String) As String
    Dim strFile As String
    strFile = strPath
    If Right(strFile, 1) <> Application.PathSeparator Then strFile = strFile & Application.PathSeparator
    If InStrRev(wb.Name, ".") > 0 Then
        strFile = strFile & Left(wb.Name, InStrRev(wb.Name, ".") - 1) & ".pdf"
    Else
        strFile = strFile & wb.Name & ".pdf"
    End If
    wb.ExportAsFixedFormat Type:=xlTypePDF, Filename:=strFile
    SaveWorkbookasPDF = strFile
End Function
