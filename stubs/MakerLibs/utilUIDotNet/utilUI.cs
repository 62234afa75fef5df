// Stand-in for the maker's utilUIDotNet library (utilUIDotNet.utilUI): shared UI helpers, DPI scaling,
// the shared image cache, the transparency colour of resource bitmaps and the default font.
using System.Drawing;

namespace utilUIDotNet
{
    public static class utilUI
    {
        public static class DpiScale
        {
            private static float dpi;

            /// <summary>Scales a 96-DPI pixel value to the screen's DPI (20 becomes 40 at 192 DPI).</summary>
            public static int ScaledValue(int value)
            {
                if (dpi == 0)
                    using (Graphics graphics = Graphics.FromHwnd(System.IntPtr.Zero))
                        dpi = graphics.DpiX;
                return (int)System.Math.Round(value * dpi / 96f);
            }
        }

        public static Util.ResourceImageList ResourceImageList { get; } = new Util.ResourceImageList();

        public static class Colors
        {
            public static Color TransparencyImage { get { return Color.Magenta; } }
        }

        public static class Fonts
        {
            public static Font DefaultFont { get; } = new Font("Segoe UI", 9F);
        }
    }
}
