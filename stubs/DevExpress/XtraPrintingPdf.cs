// Stand-in for DevExpress reports (XtraPrinting): PDF export through PDFsharp 6 (text stays text)
// and text measuring for the report layout, with a font resolver over the machine's TrueType files.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace DevExpress.XtraPrinting
{
    internal static class PdfWriter
    {
        public static void Write(Document doc, string path)
        {
            Fonts.Init();
            using (PdfDocument pdf = new PdfDocument())
            {
                if (!string.IsNullOrEmpty(doc.Bookmark))
                    pdf.Info.Title = doc.Bookmark;
                var images = new Dictionary<Image, XImage>();
                foreach (Page page in doc.Pages)
                {
                    PdfPage pp = pdf.AddPage();
                    pp.Width = XUnit.FromPoint(page.Width * PdfPainter.K);
                    pp.Height = XUnit.FromPoint(page.Height * PdfPainter.K);
                    using (XGraphics g = XGraphics.FromPdfPage(pp))
                        page.Draw(new PdfPainter(g, images));
                }
                if (!string.IsNullOrEmpty(doc.Bookmark) && pdf.PageCount > 0)
                    pdf.Outlines.Add(doc.Bookmark, pdf.Pages[0]);
                pdf.Save(path);
            }
        }
    }

    /// <summary>Draws in report units (0.1 mm) onto a PDF page measured in points.</summary>
    internal class PdfPainter : Painter
    {
        public const float K = 72f / 254f;
        private readonly XGraphics g;
        private readonly Dictionary<Image, XImage> images;

        public PdfPainter(XGraphics g, Dictionary<Image, XImage> images)
        {
            this.g = g;
            this.images = images;
        }

        private static XRect Rect(RectangleF r) { return new XRect(r.X * K, r.Y * K, r.Width * K, r.Height * K); }

        private static XColor Col(Color c) { return XColor.FromArgb(c.ToArgb()); }

        public override void Fill(RectangleF r, Color c)
        {
            g.DrawRectangle(new XSolidBrush(Col(c)), Rect(r));
        }

        public override void Line(float x1, float y1, float x2, float y2, Color c, float width)
        {
            g.DrawLine(new XPen(Col(c), width * K), x1 * K, y1 * K, x2 * K, y2 * K);
        }

        public override void Text(string s, Font font, Color c, float x, float y, float width, float lineHeight, int align)
        {
            XStringFormat f = align == 0 ? XStringFormats.TopLeft : align == 1 ? XStringFormats.TopCenter : XStringFormats.TopRight;
            g.DrawString(s, Fonts.Get(font), new XSolidBrush(Col(c)), Rect(new RectangleF(x, y, width, lineHeight)), f);
        }

        public override void Image(Image img, RectangleF dest, RectangleF clip)
        {
            XImage xi;
            if (!images.TryGetValue(img, out xi))
            {
                MemoryStream ms = new MemoryStream();
                img.Save(ms, ImageFormat.Png);
                ms.Position = 0;
                images[img] = xi = XImage.FromStream(ms);
            }
            XGraphicsState state = g.Save();
            g.IntersectClip(Rect(clip));
            g.DrawImage(xi, Rect(dest));
            g.Restore(state);
        }

        public override void Watermark(string text, float pageWidth, float pageHeight)
        {
            XGraphicsState state = g.Save();
            g.TranslateTransform(pageWidth * K / 2, pageHeight * K / 2);
            g.RotateTransform(-45);
            g.DrawString(text, Fonts.Get(new Font("Arial", 60)), new XSolidBrush(XColor.FromArgb(60, 128, 128, 128)),
                new XRect(-pageWidth * K, -50, 2 * pageWidth * K, 100), XStringFormats.Center);
            g.Restore(state);
        }
    }

    /// <summary>Text measuring in report units, with the same fonts the PDF uses.</summary>
    internal static class Fonts
    {
        private static readonly Dictionary<string, XFont> cache = new Dictionary<string, XFont>();
        private static XGraphics measure;

        public static void Init()
        {
            if (GlobalFontSettings.FontResolver == null)
                GlobalFontSettings.FontResolver = new FontFiles();
        }

        public static XFont Get(Font font)
        {
            Init();
            string key = font.Name + "|" + font.SizeInPoints + "|" + (int)font.Style;
            XFont x;
            if (!cache.TryGetValue(key, out x))
                cache[key] = x = new XFont(font.Name, font.SizeInPoints, (XFontStyleEx)((int)font.Style & 3), new XPdfFontOptions(PdfFontEncoding.Unicode));
            return x;
        }

        public static float Width(string s, Font font)
        {
            if (measure == null)
                measure = XGraphics.CreateMeasureContext(new XSize(2000, 2000), XGraphicsUnit.Point, XPageDirection.Downwards, null);
            return (float)measure.MeasureString(s, Get(font)).Width / PdfPainter.K;
        }

        public static float LineHeight(Font font)
        {
            return (float)Get(font).GetHeight() / PdfPainter.K;
        }

        /// <summary>Word-wraps text into lines that fit width; a single long word stays whole.</summary>
        public static string[] Wrap(string text, Font font, float width)
        {
            List<string> lines = new List<string>();
            if (string.IsNullOrEmpty(text))
                return lines.ToArray();
            foreach (string para in text.Replace("\r\n", "\n").Split('\n'))
            {
                string line = "";
                foreach (string word in para.Split(' '))
                {
                    string t = line.Length == 0 ? word : line + " " + word;
                    if (line.Length > 0 && Width(t, font) > width)
                    {
                        lines.Add(line);
                        line = word;
                    }
                    else
                        line = t;
                }
                lines.Add(line);
            }
            return lines.ToArray();
        }
    }

    /// <summary>
    /// PDFsharp 6 finds no fonts by itself on Linux: this resolver maps the families the reports
    /// ask for (Times New Roman, Arial, Courier New, ...) to Liberation or DejaVu TrueType files.
    /// </summary>
    internal class FontFiles : IFontResolver
    {
        private static readonly string[] Serif = { "liberationserif", "dejavuserif", "freeserif" };
        private static readonly string[] Sans = { "liberationsans", "dejavusans", "freesans", "arial" };
        private static readonly string[] Mono = { "liberationmono", "dejavusansmono", "freemono" };
        private readonly Dictionary<string, string> files = new Dictionary<string, string>();

        public FontFiles()
        {
            string home = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
            foreach (string dir in new[] { "/usr/share/fonts", "/usr/local/share/fonts", Path.Combine(home, ".fonts"),
                Path.Combine(home, ".local/share/fonts"), Environment.GetFolderPath(Environment.SpecialFolder.Fonts) })
            {
                if (dir.Length > 0 && Directory.Exists(dir))
                    foreach (string f in Directory.GetFiles(dir, "*.ttf", SearchOption.AllDirectories))
                        files[Path.GetFileNameWithoutExtension(f).ToLowerInvariant()] = f;
            }
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
        {
            string f = familyName.ToLowerInvariant();
            // Families are matched to files only by these name tests, with fallbacks down to any
            // TrueType file found, so the PDF may use another face than the one the report names,
            // whereas DevExpress export uses the named font where it is installed.
            string[] bases = f.Contains("mono") || f.Contains("courier") ? Mono : f.Contains("sans") ? Sans
                : f.Contains("serif") || f.Contains("times") || f.Contains("roman") ? Serif : Sans;
            string[] styles = bold && italic ? new[] { "-bolditalic", "-boldoblique" } : bold ? new[] { "-bold" }
                : italic ? new[] { "-italic", "-oblique" } : new[] { "-regular", "" };
            string path;
            foreach (string b in bases)
                foreach (string s in styles)
                    if (files.TryGetValue(b + s, out path))
                        return new FontResolverInfo(path);
            foreach (string b in bases)
                if (files.TryGetValue(b + "-regular", out path) || files.TryGetValue(b, out path))
                    return new FontResolverInfo(path, bold, italic);
            foreach (string any in files.Values)
                return new FontResolverInfo(any, bold, italic);
            throw new FileNotFoundException("Keine TrueType-Schrift gefunden (z.B. Paket fonts-dejavu-core).");
        }

        public byte[] GetFont(string faceName)
        {
            return File.ReadAllBytes(faceName);
        }
    }
}
