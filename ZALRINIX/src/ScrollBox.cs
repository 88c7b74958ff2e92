using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ZALRINIX
{
    /// <summary>
    /// Credits box of the About dialog: the added lines scroll upwards, centred, in a colour
    /// gradient from startColor to endColor at the given angle, and start again from below.
    /// </summary>
    public class ScrollBox : Control
    {
        public float angle;
        public Color startColor;
        public Color endColor;
        public int LineSpacing;
        public int ScrollingStep;
        public int XMargin;
        public int YMargin;
        public int YOffset;

        private List<string> lines = new List<string>();
        private Timer timer = new Timer();

        public ScrollBox()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            timer.Tick += delegate
            {
                YOffset -= ScrollingStep;
                // Once the last line has left the top, the text comes in again from below.
                if (YOffset + lines.Count * LineSpacing < 0) YOffset = Height;
                Invalidate();
            };
        }

        /// <summary>Milliseconds between two scrolling steps.</summary>
        public int ScrollingTime
        {
            get { return timer.Interval; }
            set { timer.Interval = Math.Max(1, value); }
        }

        public void AddText(string text)
        {
            lines.Add(text);
        }

        public void StartScrolling()
        {
            YOffset = Height;
            timer.Start();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle area = new Rectangle(XMargin, YMargin, Math.Max(1, Width - 2 * XMargin), Math.Max(1, Height - 2 * YMargin));
            using (LinearGradientBrush brush = new LinearGradientBrush(area, startColor, endColor, angle))
            using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center })
            {
                for (int i = 0; i < lines.Count; i++)
                    e.Graphics.DrawString(lines[i], Font, brush, new RectangleF(area.X, area.Y + YOffset + i * LineSpacing, area.Width, LineSpacing), format);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
