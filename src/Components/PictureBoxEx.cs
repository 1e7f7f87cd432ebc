using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DotWrapper.Components
{
    /// <summary>
    /// A picture box whose image is clipped to a circle when Rounded is set.
    /// </summary>
    public class PictureBoxEx : PictureBox
    {
        public bool Rounded { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (Rounded)
            {
                using (GraphicsPath path = new GraphicsPath())
                {
                    path.AddEllipse(ClientRectangle);
                    e.Graphics.SetClip(path);
                }
            }
            base.OnPaint(e);
        }
    }
}
