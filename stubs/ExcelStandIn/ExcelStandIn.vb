' Stands in for Microsoft Excel's automation object ("Excel.Application"), reading and writing .xls
' and .xlsx workbooks through NPOI. Only the members that CustomClass.Excel's wrappers invoke are
' here, with the names, kinds (property with or without parameters, method) and types they use.
' Rows and columns are counted from 1, as the wrappers count them; NPOI counts from 0.
Imports System.Globalization
Imports System.IO
Imports System.Runtime.InteropServices
Imports NPOI.HSSF.UserModel
Imports NPOI.OpenXmlFormats.Spreadsheet
Imports NPOI.SS.UserModel
Imports NPOI.SS.Util
Imports NPOI.XSSF.UserModel

<ProgId("Excel.Application")>
Public Class Application
    Public ReadOnly Property Workbooks As Workbooks
    ''' <summary>
    ''' DisplayAlerts is stored but never read. SaveAs overwrites an existing file and Quit drops
    ''' unsaved changes without asking, which Excel does only when DisplayAlerts is False.
    ''' </summary>
    Public Property DisplayAlerts As Boolean = True
    ''' <summary>
    ''' Visible is only stored, so setting it shows no window, where Excel shows or hides its main
    ''' window.
    ''' </summary>
    Public Property Visible As Boolean
    ' Major version 16: the wrappers then pass SaveAs a file format and Protect sixteen arguments.
    Public ReadOnly Property Version As String = "16.0"
    Friend ActiveBook As Workbook
    Friend Clip As Range
    Friend Selection As Range

    Public Sub New()
        Workbooks = New Workbooks(Me)
    End Sub

    ' The active workbook's window, or Nothing when no workbook is open.
    Public ReadOnly Property ActiveWindow As Window
        Get
            Return If(ActiveBook Is Nothing, Nothing, New Window(ActiveBook))
        End Get
    End Property

    ' Closes every workbook without saving.
    Public Sub Quit()
        Do While Workbooks.List.Count > 0
            Workbooks.List(0).Close(False)
        Loop
    End Sub
End Class

Public Class Workbooks
    Friend ReadOnly List As New List(Of Workbook)
    Private ReadOnly app As Application
    Private made As Integer

    Friend Sub New(app As Application)
        Me.app = app
    End Sub

    ' A new .xlsx workbook with one sheet.
    Public Function Add() As Workbook
        Dim b As New XSSFWorkbook()
        b.CreateSheet("Sheet1")
        made += 1
        Return Track(New Workbook(app, b, Nothing, "Book" & made))
    End Function

    ' Only the file name is used; the wrapper sends 0 and Type.Missing for the rest.
    Public Function Open(FileName As Object, ParamArray rest() As Object) As Workbook
        Dim p = Path.GetFullPath(CStr(FileName))
        Using fs = File.OpenRead(p)
            Return Track(New Workbook(app, WorkbookFactory.Create(fs), p, Path.GetFileName(p)))
        End Using
    End Function

    Public ReadOnly Property Item(Index As Object) As Workbook
        Get
            If TypeOf Index Is String Then Return List.First(Function(b) String.Equals(b.Name, CStr(Index), StringComparison.OrdinalIgnoreCase))
            Return List(CInt(Index) - 1)
        End Get
    End Property

    Private Function Track(b As Workbook) As Workbook
        List.Add(b)
        app.ActiveBook = b
        Return b
    End Function
End Class

Public Class Workbook
    Friend ReadOnly App As Application
    Friend ReadOnly Book As IWorkbook
    Friend ReadOnly Fmt As New DataFormatter(CultureInfo.CurrentCulture) With {.UseCachedValuesForFormulaCells = True}
    Private ReadOnly eval As IFormulaEvaluator
    Private fullName As String
    Public ReadOnly Property Name As String

    Friend Sub New(app As Application, book As IWorkbook, fullName As String, name As String)
        Me.App = app : Me.Book = book : Me.fullName = fullName : Me.Name = name
        eval = book.GetCreationHelper().CreateFormulaEvaluator()
    End Sub

    ' Spelled as the wrappers ask for it.
    Public ReadOnly Property WorkSheets As Sheets
        Get
            Return New Sheets(Me)
        End Get
    End Property

    Public Sub Save()
        Using fs As New FileStream(fullName, FileMode.Create)
            Book.Write(fs, False)
        End Using
    End Sub

    Public Sub SaveAs(Filename As Object)
        SaveAs(Filename, Nothing)
    End Sub
    ' FileFormat 56 is the binary .xls format, which NPOI writes only for a workbook read from one.
    Public Sub SaveAs(Filename As Object, FileFormat As Object)
        If FileFormat IsNot Nothing AndAlso CInt(FileFormat) = 56 AndAlso TypeOf Book IsNot HSSFWorkbook Then Throw New NotSupportedException("an .xlsx workbook cannot be saved as .xls")
        ' Past this check, neither FileFormat nor the extension of Filename picks the format. Book
        ' writes in the format it was read in or created as (.xlsx for Add), while Excel converts
        ' to the format asked for.
        fullName = Path.GetFullPath(CStr(Filename))
        _Name = Path.GetFileName(fullName)
        Save()
    End Sub

    Public Sub Close(SaveChanges As Object)
        If CBool(SaveChanges) Then Save()
        App.Workbooks.List.Remove(Me)
        If App.ActiveBook Is Me Then App.ActiveBook = App.Workbooks.List.LastOrDefault()
    End Sub

    ' After every change, as the host recalculates: formula cells get their results again.
    Friend Sub Recalc()
        eval.ClearAllCachedResultValues()
        eval.EvaluateAll()
    End Sub
End Class

Public Class Sheets
    Private ReadOnly wb As Workbook

    Friend Sub New(wb As Workbook)
        Me.wb = wb
    End Sub

    Public ReadOnly Property Count As Integer
        Get
            Return wb.Book.NumberOfSheets
        End Get
    End Property

    Public ReadOnly Property Item(Index As Object) As Worksheet
        Get
            Dim s = If(TypeOf Index Is String, wb.Book.GetSheet(CStr(Index)), wb.Book.GetSheetAt(CInt(Index) - 1))
            If s Is Nothing Then Throw New ArgumentException("no sheet " & Index.ToString())
            Return New Worksheet(wb, s)
        End Get
    End Property

    ' A new sheet "SheetN" before Before or after After; with neither, before the active sheet.
    Public Function Add(Optional Before As Object = Nothing, Optional After As Object = Nothing) As Worksheet
        Dim n = wb.Book.NumberOfSheets + 1
        Do While wb.Book.GetSheet("Sheet" & n) IsNot Nothing
            n += 1
        Loop
        If Before Is Nothing AndAlso After Is Nothing Then Before = New Worksheet(wb, wb.Book.GetSheetAt(wb.Book.ActiveSheetIndex))
        Dim ws As New Worksheet(wb, wb.Book.CreateSheet("Sheet" & n))
        ws.Place(Before, After)
        ws.Activate()
        Return ws
    End Function
End Class

Public Class Worksheet
    Friend ReadOnly Wb As Workbook
    Friend ReadOnly S As ISheet

    Friend Sub New(wb As Workbook, s As ISheet)
        Me.Wb = wb : Me.S = s
    End Sub

    Friend ReadOnly Property Index As Integer
        Get
            Return Wb.Book.GetSheetIndex(S)
        End Get
    End Property
    Friend ReadOnly Property MaxR As Integer
        Get
            Return Wb.Book.SpreadsheetVersion.MaxRows
        End Get
    End Property
    Friend ReadOnly Property MaxC As Integer
        Get
            Return Wb.Book.SpreadsheetVersion.MaxColumns
        End Get
    End Property

    Public Property Name As String
        Get
            Return S.SheetName
        End Get
        Set(value As String)
            Wb.Book.SetSheetName(Index, value)
        End Set
    End Property

    ' -1 visible, 0 hidden, 2 very hidden.
    Public Property Visible As Integer
        Get
            Return If(Wb.Book.IsSheetVeryHidden(Index), 2, If(Wb.Book.IsSheetHidden(Index), 0, -1))
        End Get
        Set(value As Integer)
            Wb.Book.SetSheetHidden(Index, If(value = 2, SheetState.VeryHidden, If(value = 0, SheetState.Hidden, SheetState.Visible)))
        End Set
    End Property

    Public ReadOnly Property Cells As Range
        Get
            Return New Range(Me, 1, 1, MaxR, MaxC)
        End Get
    End Property
    Public ReadOnly Property Rows As Range
        Get
            Return New Range(Me, 1, 1, MaxR, MaxC, 1)
        End Get
    End Property
    Public ReadOnly Property Columns As Range
        Get
            Return New Range(Me, 1, 1, MaxR, MaxC, 2)
        End Get
    End Property

    ' From the first to the last row and column that hold a cell; A1 on an empty sheet.
    Public ReadOnly Property UsedRange As Range
        Get
            Dim fr = Integer.MaxValue, lr = 0, fc = Integer.MaxValue, lc = 0
            For Each row As IRow In S
                fr = Math.Min(fr, row.RowNum + 1) : lr = Math.Max(lr, row.RowNum + 1)
                If row.LastCellNum > 0 Then fc = Math.Min(fc, row.FirstCellNum + 1) : lc = Math.Max(lc, CInt(row.LastCellNum))
            Next
            If lr = 0 Then Return New Range(Me, 1, 1, 1, 1)
            If lc = 0 Then fc = 1 : lc = 1
            Return New Range(Me, fr, fc, lr, lc)
        End Get
    End Property

    ' An address such as "B2", "$A$1:$C$3", "2:4" or "B:D"; the wrappers send Cell2 as Type.Missing.
    Public ReadOnly Property Range(Cell1 As Object, Optional Cell2 As Object = Nothing) As Range
        Get
            ' Excel takes Cell2 as the opposite corner of the range, but here any Cell2 that is
            ' not Nothing throws. Defined names and unions such as "A1,C3" are not resolved
            ' either.
            If Cell2 IsNot Nothing Then Throw New NotSupportedException("Range(Cell1, Cell2)")
            Dim a = CStr(Cell1).Replace("$", "").Split(":"c)
            Dim p = Ends(a(0)), q = Ends(a(a.Length - 1))
            Return New Range(Me, If(p.r = 0, 1, p.r), If(p.c = 0, 1, p.c), If(q.r = 0, MaxR, q.r), If(q.c = 0, MaxC, q.c))
        End Get
    End Property

    ' "B12" gives (12, 2), "B" (0, 2), "12" (12, 0).
    Private Shared Function Ends(s As String) As (r As Integer, c As Integer)
        Dim n = s.TakeWhile(AddressOf Char.IsLetter).Count()
        Return (If(n = s.Length, 0, Integer.Parse(s.Substring(n))), If(n = 0, 0, CellReference.ConvertColStringToIndex(s.Substring(0, n)) + 1))
    End Function

    Public ReadOnly Property HPageBreaks As HPageBreaks
        Get
            Return New HPageBreaks(Me)
        End Get
    End Property

    Public Sub Activate()
        Wb.Book.SetActiveSheet(Index)
        Wb.Book.SetSelectedTab(Index)
        Wb.App.ActiveBook = Wb
    End Sub

    ' A copy named "Name (2)" before Before or after After (the wrappers always give one).
    Public Sub Copy(Optional Before As Object = Nothing, Optional After As Object = Nothing)
        Dim c As New Worksheet(Wb, Wb.Book.CloneSheet(Index))
        c.Place(Before, After)
    End Sub

    Public Sub Move(Optional Before As Object = Nothing, Optional After As Object = Nothing)
        Place(Before, After)
    End Sub

    Friend Sub Place(Before As Object, After As Object)
        ' With neither Before nor After, DirectCast gives Nothing and reading Index throws, where
        ' Excel's Copy or Move puts the sheet in a new workbook. A target sheet of another
        ' workbook only lends its position here, where Excel moves or copies into that workbook.
        Dim t = If(Before IsNot Nothing, DirectCast(Before, Worksheet).Index, DirectCast(After, Worksheet).Index + 1)
        If Index < t Then t -= 1
        Wb.Book.SetSheetOrder(S.SheetName, t)
    End Sub

    ' As in the host, the last visible sheet stays.
    Public Sub Delete()
        Dim shown = Enumerable.Range(0, Wb.Book.NumberOfSheets).Count(Function(i) Not Wb.Book.IsSheetHidden(i) AndAlso Not Wb.Book.IsSheetVeryHidden(i))
        If shown = 1 AndAlso Visible = -1 Then Throw New InvalidOperationException("a workbook keeps one visible sheet")
        Wb.Book.RemoveSheetAt(Index)
    End Sub

    ' What Range.Copy() put aside goes to Destination, or to the selected range.
    Public Sub Paste()
        Paste(Wb.App.Selection)
    End Sub
    Public Sub Paste(Destination As Object)
        DirectCast(Destination, Range).PasteFrom(Wb.App.Clip, -4104, -4142, False, False)
    End Sub

    ' Prints the used range's cell text on ActivePrinter through System.Drawing, hidden rows left
    ' out, starting a new page where the page is full or the sheet has a row break.
    Public Sub PrintOut(Optional From As Object = Nothing, Optional [To] As Object = Nothing, Optional Copies As Object = Nothing,
                        Optional Preview As Object = Nothing, Optional ActivePrinter As Object = Nothing, Optional PrintToFile As Object = Nothing,
                        Optional Collate As Object = Nothing, Optional PrToFileName As Object = Nothing)
        ' From, To, Preview, PrintToFile and PrToFileName are not read, so every page goes
        ' straight to the printer, where Excel honours them. Cell formatting, page setup and
        ' column breaks are not printed either, only the text in one fixed font.
        Dim used = UsedRange, r = used.R1, breaks = S.RowBreaks
        Using doc As New System.Drawing.Printing.PrintDocument(), f As New System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10)
            If ActivePrinter IsNot Nothing Then doc.PrinterSettings.PrinterName = CStr(ActivePrinter)
            If Copies IsNot Nothing Then doc.PrinterSettings.Copies = CShort(Copies)
            If Collate IsNot Nothing Then doc.PrinterSettings.Collate = CBool(Collate)
            AddHandler doc.PrintPage,
                Sub(o, e)
                    Dim y As Single = e.MarginBounds.Top
                    Do While r <= used.R2 AndAlso y + f.Height <= e.MarginBounds.Bottom
                        Dim row = S.GetRow(r - 1)
                        If row Is Nothing OrElse Not row.ZeroHeight Then
                            Dim x As Single = e.MarginBounds.Left
                            For c = used.C1 To used.C2
                                e.Graphics.DrawString(New Range(Me, r, c, r, c).Text, f, System.Drawing.Brushes.Black, x, y)
                                x += CSng(S.GetColumnWidth(c - 1) / 256 * 7.5)  ' a character is about 7.5 hundredths of an inch
                            Next
                            y += f.Height
                        End If
                        r += 1
                        If breaks.Contains(r - 2) Then Exit Do
                    Loop
                    e.HasMorePages = r <= used.R2
                End Sub
            doc.Print()
        End Using
    End Sub

    Public Sub ResetAllPageBreaks()
        For Each b In S.RowBreaks
            S.RemoveRowBreak(b)
        Next
        For Each b In S.ColumnBreaks
            S.RemoveColumnBreak(b)
        Next
    End Sub

    ' Protects the sheet with Password; the other fifteen arguments are not told apart.
    Public Sub Protect(Password As Object, ParamArray rest() As Object)
        S.ProtectSheet(CStr(Password))
    End Sub

    Friend Function LastRow() As Integer
        Return If(S.PhysicalNumberOfRows = 0, 0, S.LastRowNum + 1)
    End Function
    Friend Function LastCol() As Integer
        Return S.Select(Function(row) CInt(row.LastCellNum)).DefaultIfEmpty(0).Max()
    End Function

    ' Rows ra..rb, columns ca..cb; a span over all of the sheet's rows (or columns) stops at the last used one.
    Friend Iterator Function Area(ra As Integer, rb As Integer, ca As Integer, cb As Integer) As IEnumerable(Of (r As Integer, c As Integer))
        If ra = 1 AndAlso rb = MaxR Then rb = Math.Max(1, LastRow())
        If ca = 1 AndAlso cb = MaxC Then cb = Math.Max(1, LastCol())
        For r = ra To rb
            For c = ca To cb
                Yield (r, c)
            Next
        Next
    End Function

    Friend Function GetCell(r As Integer, c As Integer) As ICell
        Dim row = S.GetRow(r - 1)
        Return If(row Is Nothing, Nothing, row.GetCell(c - 1))
    End Function
    Friend Function MakeCell(r As Integer, c As Integer) As ICell
        Dim row = RowAt(r)
        Return If(row.GetCell(c - 1), row.CreateCell(c - 1))
    End Function
    Friend Function RowAt(r As Integer) As IRow
        Return If(S.GetRow(r - 1), S.CreateRow(r - 1))
    End Function
    Friend Function Has(r As Integer, c As Integer) As Boolean
        Dim x = GetCell(r, c)
        Return x IsNot Nothing AndAlso x.CellType <> CellType.Blank
    End Function
    Friend Function AnyIn(ra As Integer, rb As Integer, ca As Integer, cb As Integer) As Boolean
        Dim lc = LastCol()
        For r = Math.Max(1, ra) To Math.Min(rb, LastRow())
            For c = Math.Max(1, ca) To Math.Min(cb, lc)
                If Has(r, c) Then Return True
            Next
        Next
        Return False
    End Function

    ' Moves the cells of rows ra..rb, columns ca..cb by dr rows and dc columns, over what is there.
    Friend Sub MoveCells(ra As Integer, rb As Integer, ca As Integer, cb As Integer, dr As Integer, dc As Integer)
        rb = Math.Min(rb, LastRow()) : cb = Math.Min(cb, LastCol())
        For r = If(dr > 0, rb, ra) To If(dr > 0, ra, rb) Step If(dr > 0, -1, 1)
            For c = If(dc > 0, cb, ca) To If(dc > 0, ca, cb) Step If(dc > 0, -1, 1)
                Dim src = GetCell(r, c), dst = GetCell(r + dr, c + dc)
                If dst IsNot Nothing Then dst.Row.RemoveCell(dst)
                If src Is Nothing Then Continue For
                If r + dr <= MaxR AndAlso c + dc <= MaxC Then CopyCell(src, MakeCell(r + dr, c + dc), True)
                src.Row.RemoveCell(src)
            Next
        Next
    End Sub

    Friend Shared Sub CopyCell(s As ICell, d As ICell, withStyle As Boolean)
        If withStyle Then d.CellStyle = StyleFor(d.Sheet.Workbook, s)
        Select Case s.CellType
            Case CellType.Formula : d.SetCellFormula(s.CellFormula)
            Case CellType.Numeric : d.SetCellValue(s.NumericCellValue)
            Case CellType.String : d.SetCellValue(s.StringCellValue)
            Case CellType.Boolean : d.SetCellValue(s.BooleanCellValue)
            Case CellType.Error : d.SetCellErrorValue(s.ErrorCellValue)
            Case Else : d.SetBlank()
        End Select
    End Sub

    ' The style of cell s for a cell of book: the same one, or a copy when s is in another workbook.
    Friend Shared Function StyleFor(book As IWorkbook, s As ICell) As ICellStyle
        If s.Sheet.Workbook Is book Then Return s.CellStyle
        Dim ns = book.CreateCellStyle()
        ns.CloneStyleFrom(s.CellStyle)
        Return ns
    End Function

    ' As the host takes a value: text starting with "=" is a formula, text that reads as a number is a number.
    Friend Shared Sub SetCell(c As ICell, v As Object)
        Dim s = TryCast(v, String), d As Double
        If v Is Nothing OrElse "".Equals(v) Then
            c.SetBlank()
        ElseIf s IsNot Nothing AndAlso s.StartsWith("=") Then
            c.SetCellFormula(s.Substring(1))
        ElseIf s IsNot Nothing AndAlso Not Double.TryParse(s, d) Then
            ' Text that Excel would turn into a number, such as "50%", fails Double.TryParse and
            ' is stored here as text.
            c.SetCellValue(s)
        ElseIf TypeOf v Is Boolean Then
            c.SetCellValue(CBool(v))
        ElseIf TypeOf v Is DateTime Then
            c.SetCellValue(CDate(v))
        Else
            c.SetCellValue(If(s Is Nothing, Convert.ToDouble(v), d))
        End If
    End Sub

    ' Number, text, Boolean, error number (as the host numbers errors) or Nothing; dates as Date when asked.
    Friend Shared Function CellValue(c As ICell, dates As Boolean) As Object
        If c Is Nothing Then Return Nothing
        Select Case If(c.CellType = CellType.Formula, c.CachedFormulaResultType, c.CellType)
            Case CellType.Numeric : Return If(dates AndAlso DateUtil.IsCellDateFormatted(c), CObj(c.DateCellValue.Value), c.NumericCellValue)
            Case CellType.String : Return c.StringCellValue
            Case CellType.Boolean : Return c.BooleanCellValue
            Case CellType.Error : Return &H800A07D0 + c.ErrorCellValue
            Case Else : Return Nothing
        End Select
    End Function
End Class

Public Class Range
    Friend ReadOnly Ws As Worksheet
    Friend ReadOnly R1, C1, R2, C2 As Integer
    Private ReadOnly kind As Integer  ' what Count counts: 0 cells, 1 rows, 2 columns

    Friend Sub New(ws As Worksheet, r1 As Integer, c1 As Integer, r2 As Integer, c2 As Integer, Optional kind As Integer = 0)
        If r1 < 1 OrElse c1 < 1 OrElse r2 < r1 OrElse c2 < c1 OrElse r2 > ws.MaxR OrElse c2 > ws.MaxC Then Throw New ArgumentOutOfRangeException(Nothing, "the range lies outside the sheet")
        Me.Ws = ws : Me.R1 = r1 : Me.C1 = c1 : Me.R2 = r2 : Me.C2 = c2 : Me.kind = kind
    End Sub

    Private ReadOnly Property Book As IWorkbook
        Get
            Return Ws.Wb.Book
        End Get
    End Property
    Private ReadOnly Property First As ICell
        Get
            Return Ws.GetCell(R1, C1)
        End Get
    End Property
    Friend ReadOnly Property StyleAt As ICellStyle
        Get
            Return If(First?.CellStyle, Book.GetCellStyleAt(0))
        End Get
    End Property
    Private ReadOnly Property AllRows As Boolean
        Get
            Return R1 = 1 AndAlso R2 = Ws.MaxR
        End Get
    End Property
    Private ReadOnly Property AllColumns As Boolean
        Get
            Return C1 = 1 AndAlso C2 = Ws.MaxC
        End Get
    End Property

    ' "$B$2", "$B$2:$C$5", whole rows "$2:$4", whole columns "$B:$D".
    Public ReadOnly Property Address As String
        Get
            Dim col = Function(c As Integer) "$" & CellReference.ConvertNumToColString(c - 1)
            If AllColumns Then Return "$" & R1 & ":$" & R2
            If AllRows Then Return col(C1) & ":" & col(C2)
            Return col(C1) & "$" & R1 & If(R1 = R2 AndAlso C1 = C2, "", ":" & col(C2) & "$" & R2)
        End Get
    End Property

    Public ReadOnly Property Row As Integer
        Get
            Return R1
        End Get
    End Property
    Public ReadOnly Property Column As Integer
        Get
            Return C1
        End Get
    End Property
    Public ReadOnly Property Count As Integer
        Get
            Return If(kind = 1, R2 - R1 + 1, If(kind = 2, C2 - C1 + 1, (R2 - R1 + 1) * (C2 - C1 + 1)))
        End Get
    End Property

    ' One cell's value, or for several cells a two-dimensional array counted from 1.
    Public Property Value As Object
        Get
            Return Values(True)
        End Get
        Set(v As Object)
            Put(v)
        End Set
    End Property
    ' With xlRangeValueDefault (10) the same as Value; the XML forms (11, 12) are not made.
    Public ReadOnly Property Value(RangeValueDataType As Object) As Object
        Get
            If CInt(RangeValueDataType) <> 10 Then Throw New NotSupportedException("XML range values")
            Return Values(True)
        End Get
    End Property
    ' As Value, with dates as their serial numbers.
    Public Property Value2 As Object
        Get
            Return Values(False)
        End Get
        Set(v As Object)
            Put(v)
        End Set
    End Property

    Private Function Values(dates As Boolean) As Object
        If R1 = R2 AndAlso C1 = C2 Then Return Worksheet.CellValue(First, dates)
        Dim a = Array.CreateInstance(GetType(Object), {R2 - R1 + 1, C2 - C1 + 1}, {1, 1})
        For r = R1 To R2
            For c = C1 To C2
                a.SetValue(Worksheet.CellValue(Ws.GetCell(r, c), dates), r - R1 + 1, c - C1 + 1)
            Next
        Next
        Return a
    End Function

    ' One value for every cell, or a two-dimensional array of them.
    Private Sub Put(v As Object)
        Dim a = TryCast(v, Array)
        ' On whole rows or columns, Area stops at the last used row or column, so cells past it
        ' stay empty, where Excel fills them all. A one-dimensional array, or one smaller than the
        ' range, throws here, where Excel takes a 1-D array as a row and fills extra cells with
        ' #N/A.
        For Each p In Ws.Area(R1, R2, C1, C2)
            Worksheet.SetCell(Ws.MakeCell(p.r, p.c), If(a Is Nothing, v, a.GetValue(a.GetLowerBound(0) + p.r - R1, a.GetLowerBound(1) + p.c - C1)))
        Next
        Ws.Wb.Recalc()
    End Sub

    ' The first cell as shown, through its number format.
    Public ReadOnly Property Text As String
        Get
            Return If(First Is Nothing, "", Ws.Wb.Fmt.FormatCellValue(First))
        End Get
    End Property

    ' The first cell's formula ("=…") or constant.
    Public Property Formula As String
        Get
            Dim c = First
            If c Is Nothing Then Return ""
            Select Case c.CellType
                Case CellType.Formula : Return "=" & c.CellFormula
                Case CellType.Numeric : Return c.NumericCellValue.ToString(CultureInfo.InvariantCulture)
                Case CellType.Boolean : Return If(c.BooleanCellValue, "TRUE", "FALSE")
                Case Else : Return Ws.Wb.Fmt.FormatCellValue(c)
            End Select
        End Get
        Set(v As String)
            Put(v)
        End Set
    End Property

    Public Property NumberFormatLocal As String
        Get
            ' NumberFormatLocal is read and written exactly as NumberFormat would be, where Excel
            ' translates the local form to and from the user's language. It gives the first cell's
            ' format where Excel gives Null for differing formats.
            Return StyleAt.GetDataFormatString()
        End Get
        Set(v As String)
            Dim f = Book.CreateDataFormat().GetFormat(v)
            Restyle(R1, R2, C1, C2, Sub(s) s.DataFormat = f)
        End Set
    End Property

    Public ReadOnly Property EntireRow As Range
        Get
            Return New Range(Ws, R1, 1, R2, Ws.MaxC)
        End Get
    End Property
    Public ReadOnly Property EntireColumn As Range
        Get
            Return New Range(Ws, 1, C1, Ws.MaxR, C2)
        End Get
    End Property
    Public ReadOnly Property Rows As Range
        Get
            Return New Range(Ws, R1, C1, R2, C2, 1)
        End Get
    End Property
    Public ReadOnly Property Rows(Index As Object) As Range
        Get
            Dim r = R1 + CInt(Index) - 1
            Return New Range(Ws, r, C1, r, C2, 1)
        End Get
    End Property
    Public ReadOnly Property Columns As Range
        Get
            Return New Range(Ws, R1, C1, R2, C2, 2)
        End Get
    End Property
    Public ReadOnly Property Columns(Index As Object) As Range
        Get
            Dim c = C1 + CInt(Index) - 1
            Return New Range(Ws, R1, c, R2, c, 2)
        End Get
    End Property
    Public ReadOnly Property Cells As Range
        Get
            Return New Range(Ws, R1, C1, R2, C2)
        End Get
    End Property
    ' The cell RowIndex, ColumnIndex counted from this range's first cell.
    Public ReadOnly Property Item(RowIndex As Object, ColumnIndex As Object) As Range
        Get
            Dim r = R1 + CInt(RowIndex) - 1, c = C1 + CInt(ColumnIndex) - 1
            Return New Range(Ws, r, c, r, c)
        End Get
    End Property
    Public ReadOnly Property Offset(RowOffset As Object, ColumnOffset As Object) As Range
        Get
            Dim dr = CInt(RowOffset), dc = CInt(ColumnOffset)
            Return New Range(Ws, R1 + dr, C1 + dc, R2 + dr, C2 + dc)
        End Get
    End Property
    Public ReadOnly Property Resize(RowSize As Object, ColumnSize As Object) As Range
        Get
            Return New Range(Ws, R1, C1, R1 + CInt(RowSize) - 1, C1 + CInt(ColumnSize) - 1)
        End Get
    End Property

    ' As Ctrl+arrow from the first cell: inside a filled block to its last filled cell, otherwise to
    ' the next filled cell or the sheet's edge. Past the used area nothing is filled, so that is skipped.
    Public ReadOnly Property [End](Direction As Object) As Range
        Get
            Dim d = CInt(Direction), dr = If(d = -4162, -1, If(d = -4121, 1, 0)), dc = If(d = -4159, -1, If(d = -4161, 1, 0))
            If dr = 0 AndAlso dc = 0 Then Throw New ArgumentException("direction " & d)
            Dim r = R1, c = C1, lr = Ws.LastRow(), lc = Ws.LastCol()
            Dim inside = Function(x As Integer, y As Integer) x >= 1 AndAlso x <= Ws.MaxR AndAlso y >= 1 AndAlso y <= Ws.MaxC
            If Ws.Has(r, c) AndAlso inside(r + dr, c + dc) AndAlso Ws.Has(r + dr, c + dc) Then
                Do While inside(r + dr, c + dc) AndAlso Ws.Has(r + dr, c + dc)
                    r += dr : c += dc
                Loop
            Else
                Do While inside(r + dr, c + dc)
                    r += dr : c += dc
                    If Ws.Has(r, c) Then Exit Do
                    If dr = 1 AndAlso r > lr Then r = Ws.MaxR
                    If dc = 1 AndAlso c > lc Then c = Ws.MaxC
                    If dr = -1 AndAlso r > lr + 1 Then r = lr + 1
                    If dc = -1 AndAlso c > lc + 1 Then c = lc + 1
                Loop
            End If
            Return New Range(Ws, r, c, r, c)
        End Get
    End Property

    ' This range grown while a filled cell touches it, sides and corners included.
    Public ReadOnly Property CurrentRegion As Range
        Get
            Dim a = R1, b = C1, e = R2, f = C2, grown = True
            Do While grown
                Dim size = e - a + f - b
                If a > 1 AndAlso Ws.AnyIn(a - 1, a - 1, b - 1, f + 1) Then a -= 1
                If e < Ws.MaxR AndAlso Ws.AnyIn(e + 1, e + 1, b - 1, f + 1) Then e += 1
                If b > 1 AndAlso Ws.AnyIn(a - 1, e + 1, b - 1, b - 1) Then b -= 1
                If f < Ws.MaxC AndAlso Ws.AnyIn(a - 1, e + 1, f + 1, f + 1) Then f += 1
                grown = e - a + f - b > size
            Loop
            Return New Range(Ws, a, b, e, f)
        End Get
    End Property

    ' Only xlCellTypeLastCell (11) is asked for: the last used row's cell in the last used column.
    Public ReadOnly Property SpecialCells([Type] As Object, Optional CellValue As Object = Nothing) As Range
        Get
            If CInt([Type]) <> 11 Then Throw New NotSupportedException("SpecialCells type " & [Type].ToString())
            Dim r = Math.Max(1, Ws.LastRow()), c = Math.Max(1, Ws.LastCol())
            Return New Range(Ws, r, c, r, c)
        End Get
    End Property

    ' Without a shift the stand-in picks one from the shape: whole rows, or an area at least as
    ' wide as tall, move vertically.
    Private Function Vertical() As Boolean
        Return Not AllRows AndAlso (AllColumns OrElse C2 - C1 >= R2 - R1)
    End Function

    Public Sub Insert()
        Insert(If(Vertical(), -4121, -4161))
    End Sub
    ' xlShiftDown (-4121) or xlShiftToRight (-4161); whole rows move with their heights.
    Public Sub Insert(Shift As Object)
        If CInt(Shift) = -4121 AndAlso AllColumns Then
            If R1 <= Ws.LastRow() Then Ws.S.ShiftRows(R1 - 1, Ws.LastRow() - 1, R2 - R1 + 1, True, True)
        ElseIf CInt(Shift) = -4121 Then
            ' MoveCells copies formulas as text and rewrites no references. Formulas moved here,
            ' and formulas pointing at the moved cells, keep their old addresses, where Excel
            ' adjusts both.
            Ws.MoveCells(R1, Ws.MaxR, C1, C2, R2 - R1 + 1, 0)
        Else
            ' Whole columns move only their cells, so widths and hidden state stay at the old
            ' column positions, where Excel shifts them with the columns.
            Ws.MoveCells(R1, R2, C1, Ws.MaxC, 0, C2 - C1 + 1)
        End If
        Ws.Wb.Recalc()
    End Sub

    Public Sub Delete()
        Delete(If(Vertical(), -4162, -4159))
    End Sub
    ' xlShiftUp (-4162) or xlShiftToLeft (-4159).
    Public Sub Delete(Shift As Object)
        Clear()
        If CInt(Shift) = -4162 AndAlso AllColumns Then
            If R2 < Ws.LastRow() Then Ws.S.ShiftRows(R2, Ws.LastRow() - 1, R1 - R2 - 1, True, True)
        ElseIf CInt(Shift) = -4162 Then
            Ws.MoveCells(R2 + 1, Ws.MaxR, C1, C2, R1 - R2 - 1, 0)
        Else
            Ws.MoveCells(R1, R2, C2 + 1, Ws.MaxC, 0, C1 - C2 - 1)
        End If
        Ws.Wb.Recalc()
    End Sub

    ' Contents and formats.
    Public Sub Clear()
        For Each p In Ws.Area(R1, R2, C1, C2)
            Dim c = Ws.GetCell(p.r, p.c)
            If c IsNot Nothing Then c.Row.RemoveCell(c)
        Next
        Ws.Wb.Recalc()
    End Sub

    ' The host selects only on the active sheet.
    Public Sub [Select]()
        If Book.ActiveSheetIndex <> Ws.Index Then Throw New InvalidOperationException("the sheet is not active")
        Ws.Wb.App.Selection = Me
    End Sub

    ' Puts this range aside for PasteSpecial or Worksheet.Paste.
    Public Sub Copy()
        ' Only a reference to this range is kept on the Application, not on the Windows clipboard,
        ' so other programs and other Application objects cannot paste it, unlike Excel.
        Ws.Wb.App.Clip = Me
    End Sub
    Public Sub Copy(Destination As Object)
        DirectCast(Destination, Range).PasteFrom(Me, -4104, -4142, False, False)
    End Sub

    ' Paste: xlPasteAll -4104, xlPasteAllExceptBorders 7, xlPasteFormats -4122, xlPasteFormulas -4123,
    ' xlPasteValues -4163. Operation: none -4142, add 2, subtract 3, multiply 4, divide 5.
    Public Sub PasteSpecial(Paste As Object, Operation As Object, SkipBlanks As Object, Transpose As Object)
        PasteFrom(Ws.Wb.App.Clip, CInt(Paste), CInt(Operation), CBool(SkipBlanks), CBool(Transpose))
    End Sub

    Friend Sub PasteFrom(src As Range, paste As Integer, op As Integer, skip As Boolean, transpose As Boolean)
        If src Is Nothing Then Throw New InvalidOperationException("nothing was copied")
        If paste = -4144 Then Throw New NotSupportedException("pasting comments")
        Dim h = 0, w = 0
        For Each p In src.Ws.Area(src.R1, src.R2, src.C1, src.C2)
            Dim s = src.Ws.GetCell(p.r, p.c), i = p.r - src.R1, j = p.c - src.C1
            If skip AndAlso (s Is Nothing OrElse s.CellType = CellType.Blank) Then Continue For
            If transpose Then Dim t = i : i = j : j = t
            h = Math.Max(h, i + 1) : w = Math.Max(w, j + 1)
            Dim d = Ws.MakeCell(R1 + i, C1 + j)
            ' Paste types not named above, such as xlPasteColumnWidths (8) or xlPasteValidation
            ' (6), fall through to copying style and contents as xlPasteAll does, unlike Excel.
            If paste <> -4163 AndAlso paste <> -4123 Then d.CellStyle = If(s Is Nothing, Book.GetCellStyleAt(0), Worksheet.StyleFor(Book, s))
            If paste = -4122 Then Continue For
            If s Is Nothing Then
                d.SetBlank()
            ElseIf paste = -4163 OrElse op <> -4142 Then
                Dim v = Worksheet.CellValue(s, False), dv = Worksheet.CellValue(d, False)
                If op <> -4142 AndAlso TypeOf v Is Double AndAlso (dv Is Nothing OrElse TypeOf dv Is Double) Then
                    Dim x = CDbl(If(dv, 0.0)), y = CDbl(v)
                    v = If(op = 2, x + y, If(op = 3, x - y, If(op = 4, x * y, x / y)))
                End If
                Worksheet.SetCell(d, v)
            Else
                Worksheet.CopyCell(s, d, False)
            End If
        Next
        If paste = 7 Then
            Restyle(R1, R1 + h - 1, C1, C1 + w - 1, Sub(st)
                                                        st.BorderTop = BorderStyle.None : st.BorderBottom = BorderStyle.None
                                                        st.BorderLeft = BorderStyle.None : st.BorderRight = BorderStyle.None
                                                    End Sub)
        End If
        Ws.Wb.Recalc()
    End Sub

    ' One cell of the whole area; the host keeps only the upper-left value.
    Public Sub Merge()
        If R1 = R2 AndAlso C1 = C2 Then Return
        For Each p In Ws.Area(R1, R2, C1, C2)
            Dim c = Ws.GetCell(p.r, p.c)
            If c IsNot Nothing AndAlso (p.r <> R1 OrElse p.c <> C1) Then c.SetBlank()
        Next
        Ws.S.AddMergedRegion(New CellRangeAddress(R1 - 1, R2 - 1, C1 - 1, C2 - 1))
        Ws.Wb.Recalc()
    End Sub

    Public ReadOnly Property Borders(Index As Object) As Border
        Get
            Return New Border(Me, CInt(Index))
        End Get
    End Property
    Public ReadOnly Property Interior As Interior
        Get
            Return New Interior(Me)
        End Get
    End Property
    Public ReadOnly Property Font As Font
        Get
            Return New Font(Me)
        End Get
    End Property

    ' Of whole rows or whole columns: True when all are hidden, False when none, Nothing when mixed.
    Public ReadOnly Property Hidden As Object
        Get
            If Not AllRows AndAlso Not AllColumns Then Throw New InvalidOperationException("Hidden needs whole rows or columns")
            Dim n = If(AllRows, Enumerable.Range(C1, C2 - C1 + 1).Count(Function(c) Ws.S.IsColumnHidden(c - 1)),
                                Enumerable.Range(R1, R2 - R1 + 1).Count(Function(r) If(Ws.S.GetRow(r - 1)?.ZeroHeight, False)))
            Return If(n = 0, False, If(n = If(AllRows, C2 - C1 + 1, R2 - R1 + 1), CObj(True), Nothing))
        End Get
    End Property

    ' In characters; Nothing when the columns differ.
    Public Property ColumnWidth As Object
        Get
            Return Same(Enumerable.Range(C1, C2 - C1 + 1).Select(Function(c) Ws.S.GetColumnWidth(c - 1) / 256))
        End Get
        Set(v As Object)
            For c = C1 To C2
                Ws.S.SetColumnWidth(c - 1, CInt(CDbl(v) * 256))
            Next
        End Set
    End Property
    ' In points; Nothing when the rows differ.
    Public Property RowHeight As Object
        Get
            Return Same(Enumerable.Range(R1, R2 - R1 + 1).Select(Function(r) CDbl(If(Ws.S.GetRow(r - 1)?.HeightInPoints, Ws.S.DefaultRowHeightInPoints))))
        End Get
        Set(v As Object)
            For r = R1 To R2
                Ws.RowAt(r).HeightInPoints = CSng(v)
            Next
        End Set
    End Property

    Private Shared Function Same(xs As IEnumerable(Of Double)) As Object
        Dim f = xs.First()
        Return If(xs.All(Function(x) x = f), CObj(f), Nothing)
    End Function

    ' Gives the cells of rows ra..rb, columns ca..cb a changed copy of their style (one copy per style).
    Friend Sub Restyle(ra As Integer, rb As Integer, ca As Integer, cb As Integer, change As Action(Of ICellStyle))
        Dim made As New Dictionary(Of Short, ICellStyle)
        For Each p In Ws.Area(ra, rb, ca, cb)
            Dim c = Ws.MakeCell(p.r, p.c), ns As ICellStyle = Nothing
            If Not made.TryGetValue(c.CellStyle.Index, ns) Then
                ns = Book.CreateCellStyle()
                ns.CloneStyleFrom(c.CellStyle)
                change(ns)
                made.Add(c.CellStyle.Index, ns)
            End If
            c.CellStyle = ns
        Next
    End Sub
End Class

' Palette numbers 1..56 are NPOI's indexed colours 8..63; -4142 is none.
Public Class Interior
    Private ReadOnly rg As Range

    Friend Sub New(rg As Range)
        Me.rg = rg
    End Sub

    Public Property ColorIndex As Integer
        Get
            Dim s = rg.StyleAt
            Return If(s.FillPattern = FillPattern.NoFill, -4142, s.FillForegroundColor - 7)
        End Get
        Set(v As Integer)
            rg.Restyle(rg.R1, rg.R2, rg.C1, rg.C2, Sub(s)
                                                      ' Only the colour changes here, so a range with no
                                                      ' fill stays unfilled until Pattern is set, where
                                                      ' setting ColorIndex in Excel fills the cells solid
                                                      ' at once.
                                                      If v = -4142 Then s.FillPattern = FillPattern.NoFill Else s.FillForegroundColor = CShort(v + 7)
                                                  End Sub)
        End Set
    End Property

    ' xlSolid (1) or none (-4142).
    Public WriteOnly Property Pattern As Integer
        Set(v As Integer)
            If v <> 1 AndAlso v <> -4142 Then Throw New NotSupportedException("pattern " & v)
            rg.Restyle(rg.R1, rg.R2, rg.C1, rg.C2, Sub(s) s.FillPattern = If(v = 1, FillPattern.SolidForeground, FillPattern.NoFill))
        End Set
    End Property
End Class

Public Class Font
    Private ReadOnly rg As Range

    Friend Sub New(rg As Range)
        Me.rg = rg
    End Sub

    ' Read as points in a Double, as Excel gives it; set from any number.
    Public Property Size As Object
        Get
            Return rg.StyleAt.GetFont(rg.Ws.Wb.Book).FontHeightInPoints
        End Get
        Set(v As Object)
            Dim book = rg.Ws.Wb.Book
            rg.Restyle(rg.R1, rg.R2, rg.C1, rg.C2, Sub(s)
                                                      Dim f = book.CreateFont()
                                                      f.CloneStyleFrom(s.GetFont(book))
                                                      f.FontHeightInPoints = CDbl(v)
                                                      s.SetFont(f)
                                                  End Sub)
        End Set
    End Property
End Class

' One edge of a range (Borders(index)); each property set draws the line again with what is set so far.
Public Class Border
    Private ReadOnly rg As Range, index As Integer
    Private style As Integer = 1, thick As Integer = 2, color As Short = 64

    Friend Sub New(rg As Range, index As Integer)
        Me.rg = rg : Me.index = index
    End Sub

    Public WriteOnly Property LineStyle As Integer
        Set(v As Integer)
            style = v : Draw()
        End Set
    End Property
    ' xlHairline 1, xlThin 2, xlMedium -4138, xlThick 4.
    Public WriteOnly Property Weight As Integer
        Set(v As Integer)
            thick = v : Draw()
        End Set
    End Property
    Public WriteOnly Property ColorIndex As Integer
        Set(v As Integer)
            color = CShort(If(v = -4142, 64, v + 7)) : Draw()
        End Set
    End Property

    Private Sub Draw()
        Dim heavy = thick = -4138 OrElse thick = 4, st As BorderStyle
        Select Case style
            Case -4142 : st = BorderStyle.None
            Case 1 : st = If(thick = 1, BorderStyle.Hair, If(thick = -4138, BorderStyle.Medium, If(thick = 4, BorderStyle.Thick, BorderStyle.Thin)))
            Case -4115 : st = If(heavy, BorderStyle.MediumDashed, BorderStyle.Dashed)
            Case -4118 : st = BorderStyle.Dotted
            Case -4119 : st = BorderStyle.Double
            Case 4 : st = If(heavy, BorderStyle.MediumDashDot, BorderStyle.DashDot)
            Case 5 : st = If(heavy, BorderStyle.MediumDashDotDot, BorderStyle.DashDotDot)
            Case 13 : st = BorderStyle.SlantedDashDot
            Case Else : Throw New ArgumentException("line style " & style)
        End Select
        ' The cells whose side carries the line: 7 left, 8 top, 9 bottom, 10 right edge,
        ' 11 inside vertical, 12 inside horizontal, 5 diagonal down, 6 diagonal up.
        Dim ra = rg.R1, rb = rg.R2, ca = rg.C1, cb = rg.C2
        Select Case index
            Case 7 : cb = ca
            Case 10 : ca = cb
            Case 8 : rb = ra
            Case 9 : ra = rb
            Case 11 : cb -= 1
            Case 12 : rb -= 1
        End Select
        rg.Restyle(ra, rb, ca, cb, Sub(s)
                                       Select Case index
                                           Case 7 : s.BorderLeft = st : s.LeftBorderColor = color
                                           Case 10, 11 : s.BorderRight = st : s.RightBorderColor = color
                                           Case 8 : s.BorderTop = st : s.TopBorderColor = color
                                           Case 9, 12 : s.BorderBottom = st : s.BottomBorderColor = color
                                           ' Each call sets the diagonal direction outright, so
                                           ' setting index 5 and then 6 leaves only the up
                                           ' diagonal, where Excel keeps both lines.
                                           Case 5, 6 : s.BorderDiagonalLineStyle = st : s.BorderDiagonalColor = color : s.BorderDiagonal = If(index = 5, BorderDiagonal.Backward, BorderDiagonal.Forward)
                                       End Select
                                   End Sub)
    End Sub
End Class

Public Class HPageBreaks
    Private ReadOnly ws As Worksheet

    Friend Sub New(ws As Worksheet)
        Me.ws = ws
    End Sub

    ' A page break above the row of Before.
    Public Sub Add(Before As Object)
        ws.S.SetRowBreak(DirectCast(Before, Range).R1 - 2)
    End Sub
End Class

' The window of a workbook; its view is that of the workbook's active sheet, as the file keeps it.
Public Class Window
    Private ReadOnly wb As Workbook

    Friend Sub New(wb As Workbook)
        Me.wb = wb
    End Sub

    ' 1 normal, 2 page break preview, 3 page layout (not in .xls files).
    Public Property View As Integer
        Get
            Dim s = wb.Book.GetSheetAt(wb.Book.ActiveSheetIndex), x = TryCast(s, XSSFSheet)
            If x IsNot Nothing Then Return CInt(x.GetCTWorksheet().sheetViews.sheetView(0).view) + 1
            Return If(DirectCast(s, HSSFSheet).Sheet.WindowTwo.SavedInPageBreakPreview, 2, 1)
        End Get
        Set(v As Integer)
            Dim s = wb.Book.GetSheetAt(wb.Book.ActiveSheetIndex), x = TryCast(s, XSSFSheet)
            If x IsNot Nothing Then
                x.GetCTWorksheet().sheetViews.sheetView(0).view = CType(v - 1, ST_SheetViewType)
            ElseIf v = 3 Then
                Throw New NotSupportedException("an .xls sheet has no page layout view")
            Else
                DirectCast(s, HSSFSheet).Sheet.WindowTwo.SavedInPageBreakPreview = v = 2
            End If
        End Set
    End Property
End Class
