using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ZenveNo.UIComponents
{
    /// <summary>
    /// One dot a wizard step, centred in the control; the current step's dot is in the checked
    /// colour.
    /// </summary>
    public class SimplePageIndicator : Control
    {
        private const int Dot = 8;
        private const int Step = 16;
        private int count;
        private int current;
        private Color checkedColour;
        private Color uncheckedColour;

        public SimplePageIndicator()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public void SetCount(int count, int current, Color checkedColour, Color uncheckedColour)
        {
            this.count = count;
            this.current = current;
            this.checkedColour = checkedColour;
            this.uncheckedColour = uncheckedColour;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            int left = (Width - (count * Step - (Step - Dot))) / 2;
            int top = (Height - Dot) / 2;
            for (int i = 0; i < count; i++)
            {
                using (SolidBrush brush = new SolidBrush(i == current ? checkedColour : uncheckedColour))
                {
                    e.Graphics.FillEllipse(brush, left + i * Step, top, Dot, Dot);
                }
            }
        }
    }
}
