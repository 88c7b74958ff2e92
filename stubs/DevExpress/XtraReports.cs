// Stand-in for DevExpress reports (XtraReports.UI): the report model in report units (tenths of a
// millimetre, Dpi 254) with bands and controls, and CreateDocument, which lays the bands out into
// pages. Written from the callers in this project; it is not DevExpress code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    /// <summary>
    /// Only these three band kinds exist in this stub; DevExpress also has kinds such as report
    /// header and footer, group header and footer and the margin bands.
    /// </summary>
    public enum BandKind { Detail, PageHeader, PageFooter }

    /// <summary>
    /// TenthsOfAMillimeter is the only unit here, while DevExpress also offers hundredths of an
    /// inch and pixels.
    /// </summary>
    public enum ReportUnit { TenthsOfAMillimeter }

    /// <summary>Collects what the controls print; the page number is set while a page header or footer is laid out.</summary>
    internal class Flow
    {
        public readonly List<PageItem> Items = new List<PageItem>();
        public int PageIndex, PageCount;
    }

    public class XRControl : Component
    {
        private static readonly Font DefaultFont = new Font("Times New Roman", 9.75f);
        private Rectangle bounds;
        private Font font;
        private Color? foreColor, backColor;
        private BorderSide? borders;
        private float? borderWidth;
        private TextAlignment? textAlignment;

        public XRControl()
        {
            Controls = new XRControlCollection(this);
            Padding = new PaddingInfo(5, 5, 0, 0, 254);
        }

        internal XRControl Parent { get; set; }
        public string Name { get; set; }
        public string Text { get; set; } = "";
        /// <summary>
        /// Dpi is only stored: every size is read as tenths of a millimetre, whereas in DevExpress
        /// Dpi sets the unit in which a control's bounds are given.
        /// </summary>
        public float Dpi { get; set; }
        public bool Visible { get; set; } = true;
        public bool CanGrow { get; set; } = true;
        public bool CanShrink { get; set; }
        public bool KeepTogether { get; set; }
        public PaddingInfo Padding { get; set; }
        public XRControlCollection Controls { get; }
        public XRBindingCollection DataBindings { get; } = new XRBindingCollection();

        internal int Left { get { return bounds.X; } set { bounds.X = value; } }
        public int Top { get { return bounds.Y; } set { bounds.Y = value; } }
        public virtual int Width { get { return bounds.Width; } set { bounds.Width = value; } }
        public virtual int Height { get { return bounds.Height; } set { bounds.Height = value; } }
        public int Bottom { get { return Top + Height; } }
        public Point Location { get { return new Point(Left, Top); } set { Left = value.X; Top = value.Y; } }
        public Size Size { get { return new Size(Width, Height); } set { Width = value.Width; Height = value.Height; } }

        // Style properties a control takes from its parent until it sets its own.
        public Font Font { get { return font ?? Parent?.Font ?? DefaultFont; } set { font = value; } }
        public Color ForeColor { get { return foreColor ?? Parent?.ForeColor ?? Color.Black; } set { foreColor = value; } }
        public Color BackColor { get { return backColor ?? Parent?.BackColor ?? Color.Transparent; } set { backColor = value; } }
        public BorderSide Borders { get { return borders ?? Parent?.Borders ?? BorderSide.None; } set { borders = value; } }
        public float BorderWidth { get { return borderWidth ?? Parent?.BorderWidth ?? 1; } set { borderWidth = value; } }
        public TextAlignment TextAlignment { get { return textAlignment ?? Parent?.TextAlignment ?? TextAlignment.TopLeft; } set { textAlignment = value; } }

        public XRControl FindControl(string name, bool recursive)
        {
            foreach (XRControl c in Controls)
            {
                XRControl found = c.Name == name ? c : recursive ? c.FindControl(name, true) : null;
                if (found != null)
                    return found;
            }
            return null;
        }

        internal virtual string PrintText(Flow f)
        {
            XRBinding b = DataBindings.FirstOrDefault(x => x.PropertyName == "Text");
            return b != null ? b.Value() : Text;
        }

        /// <summary>A box of this control's style at x, y; its height is set by the caller.</summary>
        internal PageItem Box(float x, float y)
        {
            return new PageItem { R = new RectangleF(x, y, Width, 0), Back = BackColor, Fore = ForeColor, Borders = Borders,
                BorderWidth = BorderWidth, Font = Font, Align = TextAlignment, Pad = Padding };
        }

        /// <summary>Prints the control at x, y (page-less flow coordinates) and returns the height it takes.</summary>
        internal virtual float Layout(Flow f, float x, float y)
        {
            PageItem it = Box(x, y);
            string text = PrintText(f);
            it.Lines = Fonts.Wrap(text, it.Font, Width - it.Pad.Left - it.Pad.Right);
            it.LineHeight = Fonts.LineHeight(it.Font);
            float need = it.Lines.Length * it.LineHeight + it.Pad.Top + it.Pad.Bottom;
            float h = Height;
            if (CanGrow && need > h)
                h = need;
            if (CanShrink && need < h)
                h = text.Length == 0 ? 0 : need;
            it.R.Height = h;
            if (h > 0)
                f.Items.Add(it);
            return h;
        }

        /// <summary>
        /// Lays out child controls from the top down. A control moves by as much as the controls
        /// above it grew; it moves up only when the nearest row of controls above it shrank. Returns the
        /// height of the container, which keeps its space below the lowest control.
        /// </summary>
        internal static float LayoutChildren(XRControlCollection controls, float height, float x, float y, Flow f)
        {
            var done = new List<KeyValuePair<XRControl, float>>(); // control, new bottom
            float maxOld = float.MinValue, maxNew = float.MinValue;
            foreach (XRControl c in controls.Where(c => c.Visible).OrderBy(c => c.Top).ThenBy(c => c.Height).ToList())
            {
                var above = done.Where(p => p.Key.Bottom <= c.Top).ToList();
                float delta = 0;
                if (above.Count > 0)
                {
                    int nearest = above.Max(p => p.Key.Bottom);
                    float grown = above.Max(p => p.Value - p.Key.Bottom);
                    delta = grown > 0 ? grown : above.Where(p => p.Key.Bottom >= nearest - 5).Max(p => p.Value - p.Key.Bottom);
                }
                float top = c.Top + delta;
                // a control that starts inside one above it (a table filled with rows) follows it
                foreach (var p in done.Where(p => p.Key.Top < c.Top && c.Top < p.Key.Bottom && p.Key.Left < c.Left + c.Width && c.Left < p.Key.Left + p.Key.Width))
                    top = Math.Max(top, p.Value);
                float h = c.Layout(f, x + c.Left, y + top);
                done.Add(new KeyValuePair<XRControl, float>(c, top + h));
                maxOld = Math.Max(maxOld, c.Bottom);
                maxNew = Math.Max(maxNew, top + h);
            }
            return done.Count == 0 ? height : Math.Max(maxNew, height + maxNew - maxOld);
        }
    }

    /// <summary>The controls, rows, cells or bands of one owner, which becomes the Parent of each.</summary>
    public class XROwnedCollection<T> : Collection<T> where T : XRControl
    {
        private readonly XRControl owner;

        internal XROwnedCollection(XRControl owner) { this.owner = owner; }

        protected override void InsertItem(int index, T item)
        {
            item.Parent = owner;
            base.InsertItem(index, item);
        }

        public void AddRange(T[] items)
        {
            foreach (T i in items)
                Add(i);
        }
    }

    public class XRControlCollection : XROwnedCollection<XRControl>
    {
        internal XRControlCollection(XRControl owner) : base(owner) { }
    }

    public class XRBinding
    {
        private readonly object dataSource;
        private readonly string dataMember, formatString;

        public XRBinding(string propertyName, object dataSource, string dataMember, string formatString)
        {
            PropertyName = propertyName;
            this.dataSource = dataSource;
            this.dataMember = dataMember;
            this.formatString = formatString;
        }

        internal string PropertyName { get; }

        /// <summary>The value at the member path (properties or fields) of the data source, or of its first row.</summary>
        internal string Value()
        {
            object o = dataSource is System.Data.DataTable ? ((System.Data.DataTable)dataSource).DefaultView : dataSource;
            if (o is IList)
                o = ((IList)o).Count > 0 ? ((IList)o)[0] : null;
            foreach (string part in dataMember.Split('.'))
            {
                if (o is System.Data.DataRowView)
                    o = ((System.Data.DataRowView)o)[part];
                else if (o != null)
                {
                    var p = o.GetType().GetProperty(part);
                    var fi = o.GetType().GetField(part);
                    o = p != null ? p.GetValue(o, null) : fi != null ? fi.GetValue(o) : null;
                }
            }
            return o == null ? "" : string.IsNullOrEmpty(formatString) ? o.ToString() : string.Format(formatString, o);
        }
    }

    public class XRBindingCollection : Collection<XRBinding>
    {
    }

    public class XRLabel : XRControl
    {
        public bool Multiline { get; set; }

        public string[] Lines
        {
            get { return Text.Replace("\r\n", "\n").Split('\n'); }
            set { Text = value == null ? "" : string.Join("\r\n", value); }
        }
    }

    public class XRPageInfo : XRControl
    {
        public string Format { get; set; }
        public int StartPageNumber { get; set; } = 1;

        internal override string PrintText(Flow f)
        {
            return string.Format(string.IsNullOrEmpty(Format) ? "{0}" : Format, StartPageNumber + f.PageIndex, f.PageCount);
        }
    }

    public class XRPanel : XRControl
    {
        internal override float Layout(Flow f, float x, float y)
        {
            int first = f.Items.Count;
            float h = LayoutChildren(Controls, Height, x, y, f);
            PageItem it = Box(x, y);
            it.R.Height = h;
            if (it.Back.A > 0 || it.Borders != BorderSide.None)
                f.Items.Insert(first, it);
            return h;
        }
    }

    public class XRPictureBox : XRControl
    {
        public Image Image { get; set; }
        public ImageSizeMode Sizing { get; set; }

        internal override float Layout(Flow f, float x, float y)
        {
            PageItem it = Box(x, y);
            it.R.Height = Height;
            it.Image = Image;
            it.Sizing = Sizing;
            f.Items.Add(it);
            return Height;
        }
    }

    public class XRLine : XRControl
    {
        internal override float Layout(Flow f, float x, float y)
        {
            PageItem it = Box(x, y);
            it.R.Height = Height;
            it.IsLine = true;
            it.Borders = BorderSide.None;
            f.Items.Add(it);
            return Height;
        }
    }

    /// <summary>Rich text, printed as its plain text in the control's font.</summary>
    public class XRRichText : XRControl
    {
        private string rtf;

        public string Rtf
        {
            get { return rtf; }
            set { rtf = value; Text = PlainText(value); }
        }

        /// <summary>
        /// The text of RTF without its formatting. Also reads non-ASCII characters as Mono's
        /// RichTextBox writes them (\\'hex or \'hex with three or four digits).
        /// </summary>
        internal static string PlainText(string rtf)
        {
            StringBuilder sb = new StringBuilder();
            Stack<bool> groups = new Stack<bool>();
            bool skip = false;
            int i = 0, n = rtf.Length;
            while (i < n)
            {
                char c = rtf[i++];
                if (c == '{') { groups.Push(skip); continue; }
                if (c == '}') { if (groups.Count > 0) skip = groups.Pop(); continue; }
                if (c == '\r' || c == '\n') continue;
                if (c != '\\' || i >= n) { if (!skip) sb.Append(c); continue; }
                if (rtf[i] == '\\' && i + 1 < n && rtf[i + 1] == '\'') i++;
                if (rtf[i] == '\'' && i + 2 < n)
                {
                    // \'hh is a byte. Mono writes the char code in hex instead, so below 0x7f the
                    // code goes on: 0x2000-0x2fff (e.g. ≤) with four digits, others (Greek) with three.
                    int v = Convert.ToInt32(rtf.Substring(i + 1, 2), 16);
                    i += 3;
                    for (int more = v >= 0x7f ? 0 : v >= 0x20 && v < 0x30 ? 2 : 1; more > 0 && i < n && Uri.IsHexDigit(rtf[i]); more--)
                        v = v * 16 + Convert.ToInt32(rtf.Substring(i++, 1), 16);
                    if (!skip) sb.Append((char)v);
                    continue;
                }
                if (char.IsLetter(rtf[i]))
                {
                    int j = i;
                    while (i < n && char.IsLetter(rtf[i])) i++;
                    string word = rtf.Substring(j, i - j);
                    j = i;
                    while (i < n && (char.IsDigit(rtf[i]) || (i == j && rtf[i] == '-'))) i++;
                    int param = i > j ? int.Parse(rtf.Substring(j, i - j)) : 0;
                    if (i < n && rtf[i] == ' ') i++;
                    if (word == "par" || word == "line") { if (!skip) sb.Append('\n'); }
                    else if (word == "tab") { if (!skip) sb.Append('\t'); }
                    else if (word == "u") { if (!skip) sb.Append((char)param); if (i < n && rtf[i] == '?') i++; }
                    else if (word == "fonttbl" || word == "colortbl" || word == "stylesheet" || word == "info" || word == "pict") skip = true;
                    continue;
                }
                if (rtf[i] == '*') skip = true;
                else if (!skip) sb.Append(rtf[i] == '~' ? ' ' : rtf[i]);
                i++;
            }
            return sb.ToString().TrimEnd('\n');
        }
    }

    /// <summary>Prints the Detail band of another report in its place.</summary>
    public class XRSubreport : XRControl
    {
        public XtraReport ReportSource { get; set; }

        internal override float Layout(Flow f, float x, float y)
        {
            Band detail = ReportSource?.Bands.GetBandByType(typeof(DetailBand));
            return ReportSource == null ? Height : detail == null ? 0 : LayoutChildren(detail.Controls, detail.Height, x, y, f);
        }
    }

    public class XRPageBreak : XRControl
    {
        internal override float Layout(Flow f, float x, float y)
        {
            f.Items.Add(new PageItem { Kind = 2, R = new RectangleF(x, y, 0, 0) });
            return Height;
        }
    }

    /// <summary>Prints a Windows Forms control (e.g. a chart) as the picture it draws of itself.</summary>
    public class WinControlContainer : XRControl
    {
        public System.Windows.Forms.Control WinControl { get; set; }

        internal override float Layout(Flow f, float x, float y)
        {
            if (WinControl != null)
            {
                // twice screen resolution: 192 dots per inch
                Size px = new Size(Width * 192 / 254, Height * 192 / 254);
                WinControl.Size = px;
                Bitmap bmp = new Bitmap(px.Width, px.Height);
                WinControl.DrawToBitmap(bmp, new Rectangle(Point.Empty, px));
                PageItem it = Box(x, y);
                it.R.Height = Height;
                it.Image = bmp;
                it.Sizing = ImageSizeMode.StretchImage;
                f.Items.Add(it);
            }
            return Height;
        }
    }

    public class XRTable : XRControl, ISupportInitialize
    {
        public XRTable()
        {
            Rows = new XRTableRowCollection(this);
        }

        public XRTableRowCollection Rows { get; }

        /// <summary>The rows' heights together; setting it shares the height among the rows.</summary>
        public override int Height
        {
            get { return Rows.Count == 0 ? base.Height : Rows.Sum(r => r.Height); }
            set { base.Height = value; foreach (XRTableRow r in Rows) r.Height = value / Rows.Count; }
        }

        public static XRTable CreateTable(Rectangle bounds, int rowCount, int columnCount)
        {
            XRTable t = new XRTable { Location = bounds.Location, Width = bounds.Width };
            for (int i = 0; i < rowCount; i++)
            {
                XRTableRow r = new XRTableRow { Height = bounds.Height / rowCount };
                for (int j = 0; j < columnCount; j++)
                    r.Cells.Add(new XRTableCell { Width = bounds.Width / columnCount });
                t.Rows.Add(r);
            }
            return t;
        }

        public XRTableRow InsertRowAbove(XRTableRow row)
        {
            return InsertRow(row, Rows.IndexOf(row));
        }

        public XRTableRow InsertRowBelow(XRTableRow row)
        {
            return InsertRow(row, Rows.IndexOf(row) + 1);
        }

        /// <summary>A new row with empty cells of the given row's widths and height.</summary>
        private XRTableRow InsertRow(XRTableRow like, int index)
        {
            XRTableRow r = new XRTableRow { Height = like.Height };
            foreach (XRTableCell c in like.Cells)
                r.Cells.Add(new XRTableCell { Width = c.Width });
            Rows.Insert(index, r);
            return r;
        }

        // Cell widths stay as set: there is no rebalancing to suspend.
        public void SuspendLayout() { }
        public void PerformLayout() { }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        internal override float Layout(Flow f, float x, float y)
        {
            int first = f.Items.Count;
            float h = 0;
            foreach (XRTableRow r in Rows)
                h += r.LayoutRow(f, x, y + h);
            if (KeepTogether)
                f.Items.Insert(first, new PageItem { Kind = 1, R = new RectangleF(x, y, Width, h) });
            return h;
        }
    }

    public class XRTableRowCollection : XROwnedCollection<XRTableRow>
    {
        internal XRTableRowCollection(XRTable owner) : base(owner) { }

        public XRTableRow FirstRow { get { return Count > 0 ? this[0] : null; } }
    }

    public class XRTableRow : XRControl
    {
        public XRTableRow()
        {
            Cells = new XRTableCellCollection(this);
        }

        public XRTableCellCollection Cells { get; }

        /// <summary>A row spans its table.</summary>
        public override int Width { get { return Parent != null ? Parent.Width : base.Width; } set { base.Width = value; } }

        /// <summary>Cells side by side; the row grows to its tallest growing cell and is kept on one page.</summary>
        internal float LayoutRow(Flow f, float x, float y)
        {
            int first = f.Items.Count;
            float h = Height;
            var boxes = new List<PageItem>();
            foreach (XRTableCell c in Cells)
            {
                PageItem it = c.Box(x, y);
                it.Lines = Fonts.Wrap(c.PrintText(f), it.Font, c.Width - it.Pad.Left - it.Pad.Right);
                it.LineHeight = Fonts.LineHeight(it.Font);
                float need = Math.Max(it.Lines.Length * it.LineHeight + it.Pad.Top + it.Pad.Bottom, LayoutChildren(c.Controls, 0, x, y, f));
                if (c.CanGrow)
                    h = Math.Max(h, need);
                boxes.Add(it);
                x += c.Width;
            }
            foreach (PageItem it in boxes)
                it.R.Height = h;
            boxes.Insert(0, new PageItem { Kind = 1, R = new RectangleF(boxes.Count > 0 ? boxes[0].R.X : x, y, Width, h) });
            f.Items.InsertRange(first, boxes);
            return h;
        }
    }

    public class XRTableCellCollection : XROwnedCollection<XRTableCell>
    {
        internal XRTableCellCollection(XRTableRow owner) : base(owner) { }
    }

    public class XRTableCell : XRControl
    {
        /// <summary>A cell is as high as its row.</summary>
        public override int Height
        {
            get { return Parent != null ? Parent.Height : base.Height; }
            set { if (Parent != null) Parent.Height = value; else base.Height = value; }
        }
    }

    public class Band : XRControl
    {
        internal virtual BandKind Kind { get { return BandKind.Detail; } }
    }

    public class DetailBand : Band
    {
    }

    public class PageHeaderBand : Band
    {
        internal override BandKind Kind { get { return BandKind.PageHeader; } }
    }

    public class PageFooterBand : Band
    {
        internal override BandKind Kind { get { return BandKind.PageFooter; } }
    }

    public class BandCollection : XROwnedCollection<Band>
    {
        internal BandCollection(XRControl owner) : base(owner) { }

        public Band this[BandKind kind] { get { return this.FirstOrDefault(b => b.Kind == kind); } }

        public Band GetBandByType(Type type)
        {
            return this.FirstOrDefault(type.IsInstanceOfType);
        }
    }

    public class XtraReportBase : Band
    {
        public XtraReportBase()
        {
            Bands = new BandCollection(this);
        }

        public BandCollection Bands { get; }
    }

    public class Watermark
    {
        /// <summary>
        /// Only the text of the watermark exists in this stub, and the PDF export draws it in a
        /// fixed grey 60-point font at a fixed angle; DevExpress's Watermark also has font, colour,
        /// direction and image settings.
        /// </summary>
        public string Text { get; set; }
    }

    public class XtraReport : XtraReportBase, ISupportInitialize
    {
        private PrintingSystemBase printingSystem;

        /// <summary>
        /// These defaults are A4 with 1 cm margins in tenths of a millimetre, and ReportUnit is
        /// only stored, while a new DevExpress report starts in hundredths of an inch on Letter
        /// paper, so a value meant in hundredths of an inch comes out 2.54 times smaller here.
        /// </summary>
        public Margins Margins { get; set; } = new Margins(100, 100, 100, 100);
        public int PageWidth { get; set; } = 2100;
        public int PageHeight { get; set; } = 2970;
        /// <summary>
        /// PaperKind is only stored; the page size comes from PageWidth and PageHeight alone,
        /// whereas in DevExpress a paper kind other than Custom sets the page size.
        /// </summary>
        public PaperKind PaperKind { get; set; } = PaperKind.A4;
        public ReportUnit ReportUnit { get; set; }
        public string Version { get; set; }
        public ExportOptions ExportOptions { get; } = new ExportOptions();
        public Watermark Watermark { get; } = new Watermark();
        public PrintingSystemBase PrintingSystem { get { return printingSystem ?? (printingSystem = new PrintingSystemBase()); } }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        /// <summary>
        /// Lays the Detail band out into pages of the page size less margins, page header and page
        /// footer. A control that would cross the page end moves to the next page (a table row by
        /// row, a KeepTogether table whole when it fits one page); a page break starts a new page.
        /// Page header and footer are printed on every page.
        /// </summary>
        public void CreateDocument()
        {
            Band header = Bands.GetBandByType(typeof(PageHeaderBand)), footer = Bands.GetBandByType(typeof(PageFooterBand));
            Band detail = Bands.GetBandByType(typeof(DetailBand));
            Flow body = new Flow();
            if (detail != null && detail.Visible)
                LayoutChildren(detail.Controls, detail.Height, Margins.Left, 0, body);
            float hh = header != null && header.Visible ? LayoutChildren(header.Controls, header.Height, 0, 0, new Flow()) : 0;
            float fh = footer != null && footer.Visible ? LayoutChildren(footer.Controls, footer.Height, 0, 0, new Flow()) : 0;
            float room = PageHeight - Margins.Top - Margins.Bottom - hh - fh;

            List<PageItem> items = body.Items;
            float shift = 0;
            int last = -1;
            var pageOf = new Dictionary<PageItem, int>();
            foreach (PageItem it in items.OrderBy(i => i.R.Y).ThenBy(i => -i.Kind).ToList())
            {
                if (it.Kind == 2)
                {
                    if (last >= 0)
                        shift = (last + 1) * room - it.R.Y;
                    continue;
                }
                float top = it.R.Y + shift;
                int p = (int)Math.Floor(top / room);
                if (top + it.R.Height > (p + 1) * room + 0.5f && it.R.Height <= room && top > p * room + 0.5f)
                {
                    shift += (p + 1) * room - top;
                    p++;
                }
                if (it.Kind == 0)
                {
                    pageOf[it] = p;
                    it.R.Y = it.R.Y + shift - p * room + Margins.Top + hh;
                    last = Math.Max(last, p);
                }
            }

            List<Page> pages = PrintingSystem.Document.Pages;
            pages.Clear();
            int count = last + 1;
            ILookup<int, PageItem> byPage = items.Where(it => it.Kind == 0).ToLookup(it => pageOf[it]);
            for (int p = 0; p < Math.Max(count, 1); p++)
            {
                Page page = new Page { Width = PageWidth, Height = PageHeight, Watermark = Watermark.Text };
                Flow hf = new Flow { PageIndex = p, PageCount = count };
                if (header != null && header.Visible)
                    LayoutChildren(header.Controls, header.Height, Margins.Left, Margins.Top, hf);
                page.Items.AddRange(hf.Items);
                page.Items.AddRange(byPage[p]);
                Flow ff = new Flow { PageIndex = p, PageCount = count };
                if (footer != null && footer.Visible)
                    LayoutChildren(footer.Controls, footer.Height, Margins.Left, PageHeight - Margins.Bottom - fh, ff);
                page.Items.AddRange(ff.Items);
                pages.Add(page);
            }
        }

        public void ExportToPdf(string path)
        {
            if (PrintingSystem.Document.Pages.Count == 0)
                CreateDocument();
            PrintingSystem.ExportToPdf(path);
        }

        public void ShowPreviewDialog()
        {
            if (PrintingSystem.Document.Pages.Count == 0)
                CreateDocument();
            using (var form = new XtraPrinting.Preview.PrintPreviewForm(PrintingSystem))
                form.ShowDialog();
        }
    }
}
