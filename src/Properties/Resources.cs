using System.Drawing;

namespace DotWrapper.Properties
{
    /// <summary>
    /// Blank placeholders for the product's art, which this project does not have: plain grey
    /// squares, so that the close button and the logos can be seen where they stand.
    /// </summary>
    public static class Resources
    {
        public static Bitmap Close_Icon { get { return Blank(16); } }
        public static Bitmap Icon { get { return Blank(16); } }
        public static Bitmap Logo { get { return Blank(90); } }
        public static Bitmap Loading { get { return Blank(222); } }
        public static System.Drawing.Icon Installer { get { return System.Drawing.Icon.FromHandle(Blank(16).GetHicon()); } }

        private static Bitmap Blank(int size)
        {
            Bitmap bitmap = new Bitmap(size, size);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(Color.Silver);
            }
            return bitmap;
        }
    }
}
