using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DotWrapper.Components
{
    /// <summary>
    /// A rounded bar whose filled part, drawn from ColorLeft to ColorRight, follows Value (0 to
    /// 100); a thin gap of the bar's ground separates each ChunksWidth pixels of it.
    /// </summary>
    public class ProgressBarEx : Control
    {
        private int value;

        public int BorderThickness { get; set; }
        public int ChunksWidth { get; set; }
        public Color ColorLeft { get; set; }
        public Color ColorRight { get; set; }
        public int Radius { get; set; }

        public ProgressBarEx()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
        }

        public int Value
        {
            get { return value; }
            set
            {
                this.value = Math.Max(0, Math.Min(100, value));
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;
            graphics.Clear(Parent == null ? BackColor : Parent.BackColor);
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle bounds = new Rectangle(0, 0, Width - 1, Height - 1);
            using (GraphicsPath path = ButtonEx.RoundedRectangle(bounds, Radius))
            {
                using (SolidBrush ground = new SolidBrush(BackColor))
                {
                    graphics.FillPath(ground, path);
                }
                int filled = bounds.Width * value / 100;
                if (filled > 0)
                {
                    graphics.SetClip(path);
                    graphics.IntersectClip(new Rectangle(0, 0, filled + 1, Height));
                    using (LinearGradientBrush brush = new LinearGradientBrush(bounds, ColorLeft, ColorRight, LinearGradientMode.Horizontal))
                    {
                        graphics.FillPath(brush, path);
                    }
                    using (Pen gap = new Pen(BackColor))
                    {
                        for (int x = ChunksWidth; ChunksWidth > 0 && x < filled; x += ChunksWidth)
                        {
                            graphics.DrawLine(gap, x, 0, x, Height);
                        }
                    }
                    graphics.ResetClip();
                }
                if (BorderThickness > 0)
                {
                    using (Pen pen = new Pen(ColorRight, BorderThickness))
                    {
                        graphics.DrawPath(pen, path);
                    }
                }
            }
        }
    }
}
