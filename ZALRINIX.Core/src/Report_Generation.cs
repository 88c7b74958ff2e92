/*
 * Builds DevExpress XtraReports tables in code, either by filling an existing XRTable row by row
 * or by creating a new table and filling it. FillNonRegularTable and FillExistingTable both start
 * from the table's current first row, rebuild its cells, and grow the table downward with
 * InsertRowBelow. AddColumnDescriptionRowToTable adds a merged caption row above the first row and
 * reads that row's cell widths, so the first row must already have its column cells. Literal text
 * goes through SetRichText, which turns plain strings into RTF with optional super- and subscript
 * markers, while values tied to a data source become XRBinding objects on the cell Text.
 * ReportStyle instances supply font, colours and row height, and the static styles are shared by
 * all callers.
 */
using System;
using DevExpress.XtraReports.UI;
using System.Drawing;
using System.Collections.Generic;
using BorderSide = DevExpress.XtraPrinting.BorderSide;
using TextAlignment = DevExpress.XtraPrinting.TextAlignment;


namespace ZALRINIX
{
    /// <summary>
    /// One cell of a row for FillNonRegularTable, where each row may have its own number of cells
    /// and widths. A width of 0 asks for an equal share of the space the fixed-width cells leave.
    /// Alignment "c" centres, "r" right-aligns and any other value aligns left. When dataSource is
    /// null, fieldname is shown as literal text or RTF rather than used as a field name, and
    /// isTopRow adds a top border.
    /// </summary>
    public class NonRegularCell
    {
        public String fieldname = "";
        public object dataSource;
        public String alignment = "c";
        /// <summary>
        /// A value of 0 means "share the rest". FillNonRegularTable overwrites a 0 with the
        /// computed share, so reusing the object in a later call keeps that width.
        /// </summary>
        public int width;
        public ReportStyle style;
        public bool isTopRow;

        /// <summary>
        /// The overloads differ only in which fields they set. Anything not passed keeps its
        /// default: no data source (literal text), width 0, centre alignment and no top border.
        /// </summary>
        public NonRegularCell(string fieldname, ReportStyle style)
        {
            this.fieldname = fieldname;
            this.style = style;
        }

        public NonRegularCell(string fieldname, ReportStyle style, bool isTopRow)
        {
            this.fieldname = fieldname;
            this.style = style;
            this.isTopRow = isTopRow;
        }

        public NonRegularCell(string fieldname, ReportStyle style, bool isTopRow, int width)
        {
            this.fieldname = fieldname;
            this.style = style;
            this.isTopRow = isTopRow;
            this.width = width;
        }

        public NonRegularCell(string fieldname, ReportStyle style, bool isTopRow, int width, string alignment)
        {
            this.fieldname = fieldname;
            this.style = style;
            this.isTopRow = isTopRow;
            this.width = width;
            this.alignment = alignment;
        }

        public NonRegularCell(string fieldname, ReportStyle style, int width)
        {
            this.fieldname = fieldname;
            this.width = width;
            this.style = style;
        }

        public NonRegularCell(string fieldname, ReportStyle style, int width, string alignment)
        {
            this.fieldname = fieldname;
            this.width = width;
            this.style = style;
            this.alignment = alignment;

        }

        public NonRegularCell(string fieldname, object dataSource, ReportStyle style, int width)
        {
            this.fieldname = fieldname;
            this.width = width;
            this.dataSource = dataSource;
            this.style = style;
        }

        public NonRegularCell(string fieldname, object dataSource, ReportStyle style, int width, string alignment)
        {
            this.fieldname = fieldname;
            this.width = width;
            this.dataSource = dataSource;
            this.alignment = alignment;
            this.style = style;
        }

        public NonRegularCell(string fieldname, object dataSource, ReportStyle style, bool isTopRow)
        {
            this.fieldname = fieldname;
            this.dataSource = dataSource;
            this.style = style;
            this.isTopRow = isTopRow;
        }

        public NonRegularCell(string fieldname, object dataSource, ReportStyle style, bool isTopRow, string alignment)
        {
            this.fieldname = fieldname;
            this.dataSource = dataSource;
            this.style = style;
            this.isTopRow = isTopRow;
            this.alignment = alignment;

        }

        public NonRegularCell(string fieldname, object dataSource, ReportStyle style)
        {
            this.fieldname = fieldname;
            this.dataSource = dataSource;
            this.style = style;
            
        }

        public NonRegularCell(string fieldname, object dataSource, ReportStyle style, string alignment)
        {
            this.fieldname = fieldname;
            this.dataSource = dataSource;
            this.style = style;
            this.alignment = alignment;
            
        }
    }

    /// <summary>
    /// Look of a row or cell: font, back and text colour, and the height given to rows and cells.
    /// Instances are held by reference, so changing the fields of one changes every later use of
    /// it.
    /// </summary>
    public class ReportStyle
    {
        public Font font;
        public Color backcolor = Color.White;
        public Color textcolor = Color.Black;
        public int height = 12;

        public ReportStyle(Font font, Color backcolor, Color textcolor, int height)
        {
            this.font = font;
            this.backcolor = backcolor;
            this.textcolor = textcolor;
            this.height = height;
        }

    }

    /// <summary>
    /// Caption that spans NumberOfCols adjacent columns in the row that
    /// AddColumnDescriptionRowToTable adds. That method places the captions one after another from
    /// the leftmost column in list order. A count below 2 gives a caption over a single column.
    /// </summary>
    public class ColumnDescriptionCell
    {
        private int _startCol;
        private int _numberOfCols;
        private string _text;

        public ColumnDescriptionCell(int startCol, int numberOfCols, string text)
        {
            _startCol = startCol;
            _numberOfCols = numberOfCols;
            _text = text;
        }

        public int StartCol
        {
            get { return _startCol; }
            set { _startCol = value; }
        }

        public int NumberOfCols
        {
            get { return _numberOfCols; }
            set { _numberOfCols = value; }
        }

        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }

    }

    /// <summary>
    /// Column description for FillExistingTable: header text for the first row, unit text for the
    /// optional second row, alignment, numeric format string and width. A width of 0 makes the
    /// column share the space left by the fixed-width columns.
    /// </summary>
    public class ReportColumnParams
    {
        public string _alignment = "r"; // Possible values are "l"eft, "c"enter and "r"right
        /// <summary>
        /// This default applies to every constructor that takes no width. FillNonExTable sums these
        /// widths to get the table width.
        /// </summary>
        public int _width = 210;
        public string _header = "";
        public string _unit = "[-]";
        /// <summary>
        /// Passed to ToString for double and decimal values. An empty format gives the general
        /// format, and the result follows the current culture, e.g. 3.14159 with "0.00" gives 3.14
        /// or 3,14.
        /// </summary>
        public string _format = "";
        /// <summary>
        /// Only the first column's value is read, and it decides for the whole table whether the
        /// unit row is added.
        /// </summary>
        public bool _secondRow = true;

        public ReportColumnParams()
        {

        }

        public ReportColumnParams(string header, string unit, string alignment, string format, int width, bool secondRow)
        {
            _alignment = alignment;
            _width = width;
            _header = header;
            _unit = unit;
            _format = format;
            _secondRow = secondRow;
        }

        public ReportColumnParams(string header, string unit, string alignment)
        {
            _header = header;
            _unit = unit;
            _alignment = alignment;
        }

        public ReportColumnParams(string header, string unit, string alignment, string format)
        {
            _header = header;
            _unit = unit;
            _alignment = alignment;
            _format = format;
        }

        public ReportColumnParams(string header, string unit, string alignment, string format, int width)
        {
            _header = header;
            _unit = unit;
            _alignment = alignment;
            _format = format;
            _width = width;
        }



        public string Alignment
        {
            get { return _alignment; }
            set { _alignment = value; }
        }

        public int Width
        {
            get { return _width; }
            set { _width = value; }
        }

        public string Header
        {
            get { return _header; }
            set { _header = value; }
        }

        public string Unit
        {
            get { return _unit; }
            set { _unit = value; }
        }

        public string Format
        {
            get { return _format; }
            set { _format = value; }
        }
    }

    /// <summary>
    /// Cell value for FillExistingTable that binds the cell Text to fieldname in datasource instead
    /// of writing fixed text.
    /// </summary>
    public class DatabaseObject
    {
        public object datasource;
        public string fieldname = "";

        public DatabaseObject()
        {
        }

        public DatabaseObject(object datasource, string fieldname)
        {
            this.datasource = datasource;
            this.fieldname = fieldname;
        }
    }

    public class ReportGeneration
    {
        // title table styles
        public static ReportStyle captionTextBig = new ReportStyle(new Font("Times New Roman", 14, FontStyle.Bold), Color.LightGray, Color.Black, 65);
        /// <summary>
        /// Caption styles are bold on light grey, and normal styles are regular on white. The three
        /// sizes pair 14, 12 and 8 point fonts with heights 65, 55 and 40. These are shared static
        /// instances, so assigning to their fields changes them for every later caller.
        /// </summary>
        public static ReportStyle captionTextNormal = new ReportStyle(new Font("Times New Roman", 12, FontStyle.Bold), Color.LightGray, Color.Black, 55);
        public static ReportStyle captionTextSmall = new ReportStyle(new Font("Times New Roman", 8, FontStyle.Bold), Color.LightGray, Color.Black, 40);
        public static ReportStyle normalTextBig = new ReportStyle(new Font("Times New Roman", 14, FontStyle.Regular), Color.White, Color.Black, 65);
        public static ReportStyle normalTextNormal = new ReportStyle(new Font("Times New Roman", 12, FontStyle.Regular), Color.White, Color.Black, 55);
        public static ReportStyle normalTextSmall = new ReportStyle(new Font("Times New Roman", 8, FontStyle.Regular), Color.White, Color.Black, 40);

        /// <summary>
        /// Writes each inner list as one table row, starting at the table's current first row and
        /// inserting a fresh row below after every list, so the table ends with one more row than
        /// there are lists. An empty list leaves its row untouched but still moves on to a new row.
        /// Row and cell height come from the style of the first cell in each list.
        /// </summary>
        public static void FillNonRegularTable(XRTable table, List<List<NonRegularCell>> datas)
        {
            XRTableRow row = table.Rows.FirstRow;
            // The first row's width is the total that each row's cells are fitted into. It is read
            // once, before any cell is rebuilt.
            int tableWidth = row.Width;
            int tWidth = 0;
            XRTableCell cell = null;
            foreach (List<NonRegularCell> rowdata in datas)
            {
                if (rowdata.Count > 0)
                {
                    // Fixed widths are subtracted and zero-width cells are counted. For example, a
                    // 600-wide row with widths 200, 0, 0 leaves 400 for 2 cells, so each gets 200;
                    // integer division drops any remainder, so 601 also gives 200.
                    int avWidth = tableWidth;
                    int dc = 0;

                    foreach (NonRegularCell nrc in rowdata)
                    {
                        if (nrc.width != 0)
                        {
                            avWidth -= nrc.width;
                        }
                        else
                        {
                            dc++;
                        }
                    }
                    // When every cell has a width, dc is 0 and no share is computed, which also
                    // keeps the division from running with 0.
                    if (dc != 0)
                    {
                        tWidth = avWidth / dc;
                    }


                    // The row is rebuilt from scratch, so cells from the template row or from an
                    // earlier fill are discarded.
                    row.Cells.Clear();
                    row.Height = rowdata[0].style.height;
                    foreach (NonRegularCell mrc in rowdata)
                    {
                        cell = new XRTableCell();
                        row.Cells.Add(cell);
                        cell.Font = mrc.style.font;
                        cell.Width = mrc.width;
                        cell.Height = rowdata[0].style.height;
                        cell.ForeColor = mrc.style.textcolor;
                        cell.BackColor = mrc.style.backcolor;

                        // The share is written back into the NonRegularCell, and the width loop
                        // below reads it from there.
                        if (mrc.width == 0)
                        {
                            mrc.width = tWidth;
                            cell.Width = tWidth;
                        }

                    }

                    int no_cols = rowdata.Count;
                    for (int i = 0; i < rowdata.Count; i++)
                    {
                        // Widths are set again once all cells are in the row, using the values now
                        // stored in rowdata.
                        row.Cells[i].Width = rowdata[i].width;
                        cell = row.Cells[i];
                        
                        // Each cell draws its own bottom and right edge, and the first cell also
                        // draws its left, so neighbours share one line. Only cells marked as top
                        // row add a top edge, because the rows below rely on the bottom edge of
                        // the row above.
                        if (rowdata[i].isTopRow)
                        {

                            if (i == 0)
                            {
                                cell.Borders = BorderSide.Top | BorderSide.Left | BorderSide.Bottom | BorderSide.Right;
                            }
                            else if (i < no_cols - 1)
                            {
                                cell.Borders = BorderSide.Top | BorderSide.Bottom | BorderSide.Right;
                            }
                            else
                            {
                                cell.Borders = BorderSide.Top | BorderSide.Bottom | BorderSide.Right;
                            }
                        }
                        else
                        {
                            if (i == 0)
                            {
                                cell.Borders = BorderSide.Left | BorderSide.Bottom | BorderSide.Right;
                            }
                            else if (i < no_cols - 1)
                            {
                                cell.Borders = BorderSide.Right | BorderSide.Bottom;
                            }
                            else
                            {
                                cell.Borders = BorderSide.Right | BorderSide.Bottom;
                            }
                        }
                        

                        // Without a data source, fieldname is shown as text through SetRichText.
                        // With one, it names the field bound to the cell Text.
                        if (rowdata[i].dataSource == null)
                        {
                            SetRichText(rowdata[i].fieldname, cell, rowdata[i].alignment);
                        }
                        else
                        {
                            cell.DataBindings.Add(new XRBinding("Text", rowdata[i].dataSource, rowdata[i].fieldname, ""));
                            // Bound cells are top-anchored like the rich text ones: "c" centres,
                            // "r" right-aligns and anything else aligns left.
                            if (rowdata[i].alignment == "c")
                            {
                                cell.TextAlignment = TextAlignment.TopCenter;
                            }
                            else if (rowdata[i].alignment == "r")
                            {

                                cell.TextAlignment = TextAlignment.TopRight;
                            }
                            else
                            {
                                cell.TextAlignment = TextAlignment.TopLeft;
                            }
                        }
                    }
                }

                // This also runs for empty lists, so the next list always lands on a new row.
                row = table.InsertRowBelow(row);
            }
        }

        /// <summary>
        /// Shows text in a cell through an XRRichText control that is the cell's first child. On
        /// the first call the control is created borderless and sized to the cell; later calls
        /// reuse it, replace its content and keep the size it was created with. Text containing
        /// "{\rtf1" is used as RTF as is, and any other string is converted to RTF first.
        /// </summary>
        private static void SetRichText(string text, XRTableCell cell, string alignment)
        {
            if (cell.Controls.Count == 0)
            {
                XRRichText rt = new XRRichText();
                cell.Controls.Add(rt);
                rt.Borders = BorderSide.None;
                rt.BorderWidth = 0;
                rt.Location = new Point(0, 0);
                rt.Width = cell.Width;
                rt.Height = cell.Height;

            }
            // Relies on the cell's first child being the rich text control added above.
            XRRichText richTextControl = (XRRichText)cell.Controls[0];
            if (text.Contains("{\\rtf1") == false)
            {
                    // A Windows Forms RichTextBox does the plain-to-RTF conversion, carrying the
                    // cell's font, text colour and the requested alignment into the RTF.
                    System.Windows.Forms.RichTextBox rb = new System.Windows.Forms.RichTextBox();
                    rb.Font = cell.Font;
                    rb.ForeColor = cell.ForeColor;
                
                    if (alignment == "c")
                    {
                        rb.SelectionAlignment = System.Windows.Forms.HorizontalAlignment.Center;
                    }
                    else if (alignment == "r")
                    {
                        rb.SelectionAlignment = System.Windows.Forms.HorizontalAlignment.Right;
                    }
                    else
                    {
                        rb.SelectionAlignment = System.Windows.Forms.HorizontalAlignment.Left;
                    }
                    // Text is inserted through SelectedText so the selection alignment set just
                    // above applies to it.
                    rb.SelectedText = text;
                    string rtf = rb.Rtf;
                    // RichTextBox escapes braces as \{ and \}, so markers in the text appear in
                    // escaped form and are turned into RTF formatting here. For example, "m{^2^}"
                    // becomes m\super 2\nosupersub, giving a superscript 2, and "H{_2_}O" gives a
                    // subscript 2.
                    rtf = rtf.Replace(@"\{^", @"\super ");
                    rtf = rtf.Replace(@"^\}", @"\nosupersub ");
                    rtf = rtf.Replace(@"\{_", @"\sub ");
                    rtf = rtf.Replace(@"_\}", @"\nosupersub ");
                    richTextControl.Rtf = rtf;
                    // The converter box is only needed for its Rtf string, so it is disposed once
                    // that string has been copied.
                    rb.Dispose();
             
            }
            else
            {
                richTextControl.Rtf = text;
            }

            // Alignment is also set on the control itself and is always top-anchored: "c" and "r"
            // choose centre and right, and anything else chooses left.
            if (alignment == "c")
            {
                cell.Controls[0].TextAlignment = TextAlignment.TopCenter;
            }
            else if (alignment == "r")
            {
                cell.Controls[0].TextAlignment = TextAlignment.TopRight;
            }
            else
            {
                cell.Controls[0].TextAlignment = TextAlignment.TopLeft;
            }
        }

        /// <summary>
        /// Inserts a caption row above the table's first row and turns it into one cell per
        /// ColumnDescriptionCell, each as wide as the first-row columns it spans. Spans are laid
        /// out one after another from the leftmost column. The first row must have at least as many
        /// columns as the spans cover in total, and the new row must have enough cells to index.
        /// </summary>
        public static void AddColumnDescriptionRowToTable(List<ColumnDescriptionCell> cells, XRTable table, ReportStyle headerStyle)
        {
            XRTableRow firstrow = table.Rows.FirstRow;
            XRTableRow row = table.InsertRowAbove(table.Rows.FirstRow);
            

            row.Font = headerStyle.font;
            row.Height = headerStyle.height;
            row.BackColor = headerStyle.backcolor;
            row.ForeColor = headerStyle.textcolor;

            // aktCell walks the columns of the former first row and aktCell2 walks the merged
            // cells of the new row. The two differ once a span covers more than one column.
            int aktCell = 0; // Firstrow
            int aktCell2 = 0; //Neue Row
            int w;
            foreach (ColumnDescriptionCell cell in cells)
            {
                w = firstrow.Cells[aktCell].Width;
                // Each merge removes the neighbouring cell on the right and adds its column width.
                // For example, widths 100 and 150 with NumberOfCols 2 give one cell 250 wide, and
                // the next span then starts at the third column.
                for (int i = 1; i < cell.NumberOfCols; i++)
                {
                    CombineCells(row, aktCell2);
                    aktCell++;
                    w += firstrow.Cells[aktCell].Width;
                }
                row.Cells[aktCell2].BackColor = headerStyle.backcolor;
                row.Cells[aktCell2].ForeColor = headerStyle.textcolor;
                row.Cells[aktCell2].Height = headerStyle.height;
                row.Cells[aktCell2].Font = headerStyle.font;
                // Only the leftmost caption draws a left border. No bottom border is set, which
                // leaves that line to the row underneath.
                if (aktCell2 == 0)
                {
                    row.Cells[aktCell2].Borders = BorderSide.Left | BorderSide.Right | BorderSide.Top;
                }
                else
                {
                    row.Cells[aktCell2].Borders = BorderSide.None | BorderSide.Right | BorderSide.Top;
                }
                row.Cells[aktCell2].Width = w;
                // Captions go through SetRichText centred, so they can carry RTF or super- and
                // subscript markers.
                SetRichText(cell.Text, row.Cells[aktCell2], "c");
                aktCell++;
                aktCell2++;
            }
        }

        /// <summary>
        /// Merges cell curCell with its right neighbour by removing the neighbour, and the caller
        /// sets the merged width. On the last cell there is no neighbour, so the row is left as is.
        /// </summary>
        private static void CombineCells(XRTableRow row, int curCell)
        {
            if (curCell == row.Cells.Count - 1)
            {
                return;
            }

            row.Cells.RemoveAt(curCell + 1);
        }

        /// <summary>
        /// Same as the full overload, with widths taken from para rather than from the table.
        /// </summary>
        public static void FillExistingTable(List<ReportColumnParams> para, List<List<object>> data, XRTable table, ReportStyle headerStyle, ReportStyle textStyle)
        {
            FillExistingTable(para, data, table, headerStyle, textStyle, false);
        }

        /// <summary>
        /// Rebuilds the table's first row as a header with one cell per column description, adds a
        /// unit row when the first column asks for it, then inserts one row per data list. Widths
        /// come from para, or from the first row's current cells when useExistingWidths is set, in
        /// which case para is changed in place. Cells of inserted rows are indexed and never added,
        /// so they depend on InsertRowBelow giving each new row as many cells as the row above.
        /// </summary>
        public static void FillExistingTable(List<ReportColumnParams> para, List<List<object>> data, XRTable table, ReportStyle headerStyle, ReportStyle textStyle, bool useExistingWidths)
        {
            table.KeepTogether = true;
            XRTableRow row = table.Rows.FirstRow;

            XRTableRow firstRow = table.Rows.FirstRow;
            if (useExistingWidths)
            {
                // Widths are copied before the row is cleared, so the first row needs at least
                // para.Count cells at this point.
                for (int i = 0; i < para.Count; i++)
                {
                    para[i]._width = firstRow.Cells[i].Width;
                }
            }

            row.Cells.Clear();
            row.Height = headerStyle.height;
            for (int i = 0; i < para.Count; i++)
            {
                row.Cells.Add(new XRTableCell());
                row.Cells[i].CanGrow = true;
                row.Font = headerStyle.font;
                row.Cells[i].Font = headerStyle.font;
                row.Cells[i].Height = headerStyle.height;
                row.Cells[i].BackColor = headerStyle.backcolor;
                row.Cells[i].ForeColor = headerStyle.textcolor;
                if (i == 0)
                {
                    row.Cells[i].Borders = BorderSide.Top | BorderSide.Left | BorderSide.Bottom | BorderSide.Right;
                }
                else if (i == para.Count - 1)
                {
                    row.Cells[i].Borders = BorderSide.Top | BorderSide.Bottom | BorderSide.Right;
                }
                else
                {
                    row.Cells[i].Borders = BorderSide.Top | BorderSide.Bottom | BorderSide.Right;
                }
            }

            // Uses the same share rule as FillNonRegularTable: fixed widths are taken off the row
            // width and zero widths split the rest. For example, a 650-wide row with widths 210,
            // 210, 0 leaves 230 for the third column. dc is 0 only when no column needs a share,
            // so the divisions below never run with it.
            int tableWidth = row.Width;
            int dc = 0;
            for (int i = 0; i < para.Count; i++)
            {
                if (para[i]._width == 0)
                {
                    dc++;
                }
                else
                {
                    tableWidth -= para[i]._width;
                }
            }

            // Widths are set between SuspendLayout and PerformLayout so the table is laid out once
            // with all of them in place. The same block repeats for each new row.
            table.SuspendLayout();
            for (int i = 0; i < para.Count; i++)
            {
                if (para[i]._width > 0)
                {
                    row.Cells[i].Width = para[i]._width;
                }
                else
                {
                    row.Cells[i].Width = tableWidth / dc;
                }

            }
            table.PerformLayout();

            for (int i = 0; i < para.Count; i++)
            {
                SetRichText(para[i]._header, row.Cells[i], "c");
            }

            // The unit row is added unless the first column's _secondRow is false; the flags of
            // the other columns are not read.
            bool topcellrows = true;
            if (para.Count > 0)
            {
                if (para[0]._secondRow == false)
                {
                    topcellrows = false;
                }
            }
            if (topcellrows)
            {
                // The unit row has no top border, because the header row's bottom edge above
                // closes it.
                row = table.InsertRowBelow(row);
                row.Height = headerStyle.height;
                table.SuspendLayout();
                for (int i = 0; i < para.Count; i++)
                {
                    if (para[i]._width > 0)
                    {
                        row.Cells[i].Width = para[i]._width;
                    }
                    else
                    {
                        row.Cells[i].Width = tableWidth / dc;
                    }

                }
                table.PerformLayout();
                for (int i = 0; i < para.Count; i++)
                {
                    row.Cells[i].CanGrow = true;
                    row.Cells[i].Font = headerStyle.font;
                    row.Cells[i].Height = headerStyle.height;
                    row.Cells[i].BackColor = headerStyle.backcolor;
                    row.Cells[i].ForeColor = headerStyle.textcolor;
                    if (i == 0)
                    {
                        row.Cells[i].Borders = BorderSide.Left | BorderSide.Bottom | BorderSide.Right;
                    }
                    else if (i == para.Count - 1)
                    {
                        row.Cells[i].Borders = BorderSide.Bottom | BorderSide.Right;
                    }
                    else
                    {
                        row.Cells[i].Borders = BorderSide.Bottom | BorderSide.Right;
                    }
                    SetRichText(para[i]._unit, row.Cells[i], "c");
                }
            }
            // Each data list becomes one row below the previous row. A list shorter than para
            // leaves its remaining cells without style or text.
            foreach (List<object> dr in data)
            {
                row = table.InsertRowBelow(row);

                row.Height = textStyle.height;
                table.SuspendLayout();
                for (int i = 0; i < para.Count; i++)
                {
                    if (para[i]._width > 0)
                    {
                        row.Cells[i].Width = para[i]._width;
                    }
                    else
                    {
                        row.Cells[i].Width = tableWidth / dc;
                    }

                }
                table.PerformLayout();
                for (int i = 0; i < dr.Count; i++)
                {
                    row.Cells[i].CanGrow = true;
                    row.Cells[i].Font = textStyle.font;
                    row.Cells[i].Height = textStyle.height;
                    row.Cells[i].BackColor = textStyle.backcolor;
                    row.Cells[i].ForeColor = textStyle.textcolor;
                    if (i == 0)
                    {
                        row.Cells[i].Borders = BorderSide.Left | BorderSide.Bottom | BorderSide.Right;
                    }
                    else if (i == para.Count - 1)
                    {
                        row.Cells[i].Borders = BorderSide.Bottom | BorderSide.Right;
                    }
                    else
                    {
                        row.Cells[i].Borders = BorderSide.Bottom | BorderSide.Right;
                    }
                    // This alignment is used only for null and DatabaseObject values. "l", "c" and
                    // "r" map to middle-anchored alignments, and any other value falls back to
                    // bottom right. Text written through SetRichText uses its own top-anchored
                    // alignment instead.
                    TextAlignment align = TextAlignment.BottomRight;
                    if (para[i]._alignment == "l")
                    {
                        align = TextAlignment.MiddleLeft;
                    }
                    else if (para[i]._alignment == "c")
                    {
                        align = TextAlignment.MiddleCenter;
                    }
                    else if (para[i]._alignment == "r")
                    {
                        align = TextAlignment.MiddleRight;
                    }
                    

                    // The order of type checks decides the output: double and decimal are
                    // formatted with the column format, null leaves the cell empty, a
                    // DatabaseObject becomes a binding, a Color only paints the background, and
                    // anything else is written as its ToString.
                    if (dr[i] is double)
                    {
                        SetRichText(((double)dr[i]).ToString(para[i]._format), row.Cells[i], para[i]._alignment);
                    }
                    else if (dr[i] is decimal)
                    {
                        SetRichText(((decimal)dr[i]).ToString(para[i]._format), row.Cells[i], para[i]._alignment);
                    }
                    else if (dr[i] == null)
                    {
                        row.Cells[i].Text = "";
                        row.Cells[i].TextAlignment = align;
                    }
                    else if (dr[i] is DatabaseObject)
                    {
                        row.Cells[i].DataBindings.Add(new XRBinding("Text", ((DatabaseObject)dr[i]).datasource, ((DatabaseObject)dr[i]).fieldname, ""));
                        row.Cells[i].TextAlignment = align;
                    }
                    else if (dr[i] is Color)
                    {
                        // A Color value shows no text and only overrides the text style's
                        // background for this cell.
                        row.Cells[i].BackColor = (Color)dr[i];
                    }else
                    {
                        

                        SetRichText(dr[i].ToString(), row.Cells[i], para[i]._alignment);
                    }
                }
            }
        }

        /// <summary>
        /// Creates a new table 20 units below bottom, adds it to cc and fills it through
        /// FillExistingTable. The table width is the sum of the column widths, so zero-width
        /// columns add nothing to it. The 1799 width and the single cell passed to CreateTable are
        /// replaced by that sum and by the rebuilt header row.
        /// </summary>
        public static XRTable FillNonExTable(List<ReportColumnParams> para, List<List<object>> data, int bottom, XRControlCollection cc, ReportStyle headerStyle, ReportStyle textStyle)
        {
            int ges = 0;
            foreach (ReportColumnParams c in para)
            {
                ges += c._width;
            }
            XRTable report_table = XRTable.CreateTable(new Rectangle(0, bottom + 20, 1799, headerStyle.height), 1, 1);
            cc.Add(report_table);
            report_table.Top = bottom + 20;
            report_table.Width = ges;
            report_table.Height = headerStyle.height;
            FillExistingTable(para, data, report_table, headerStyle, textStyle);
            return report_table;
        }

    }
}
