/*
 * Provides color helpers: one reads a single pixel from the screen through GDI device contexts,
 * and one formats a color as a CSS rgb() string. The class also keeps the shared background color
 * that Config and TbApi put into page URLs and generated HTML.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace LannoTia
{
    class ScreenColor
    {
        public static Color ItemWebbrowseBKColor
        {
            get { return ScreenColor.itemWebbrowseBKColor; }
            set { ScreenColor.itemWebbrowseBKColor = value; }
        }

        //获取屏幕指定像素的颜色
        public static Color GetPointColor(int x, int y)
        {
            // A device context over the whole display is the source and a 1x1 bitmap compatible
            // with it is the destination, so one BitBlt copies exactly the pixel at (x, y).
            IntPtr hDc = ScreenColor.CreateDC("DISPLAY", null, null, System.IntPtr.Zero);
            Graphics grgf = Graphics.FromHdc(hDc);
            Bitmap bitmap = new Bitmap(1, 1, grgf);
            Graphics graf = Graphics.FromImage(bitmap);
            IntPtr hDc1 = grgf.GetHdc();
            IntPtr hDc2 = graf.GetHdc();

            ScreenColor.BitBlt(hDc2, 0, 0, 1, 1, hDc1, x, y, ScreenColor.SRCCOPY);
            // Both HDCs are released before GetPixel, because GDI+ cannot use a Graphics or its
            // bitmap while its HDC is held.
            grgf.ReleaseHdc(hDc1);
            graf.ReleaseHdc(hDc2);
            Color color = bitmap.GetPixel(0, 0);
            graf.Dispose();
            grgf.Dispose();
            bitmap.Dispose();
            ScreenColor.DeleteDC(hDc);

            return color;
        }

        //rgb(217,235,255)
        public static string GetRGBString(Color color)
        {
            // Alpha is dropped; Color.FromArgb(207,221,238) becomes rgb(207,221,238).
            return string.Format("rgb({0},{1},{2})", color.R, color.G, color.B);
        }

        private const int SRCCOPY = 0x00CC0020;
        private static Color itemWebbrowseBKColor = Color.FromArgb(207,221,238);//淘宝浏览器网页主题背景色
        [DllImport("gdi32.dll")]
        static extern bool BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, System.Int32 dwRop);
        [DllImport("gdi32.dll")]
        static extern IntPtr CreateDC(string lpszDriver, string lpszDevice, string lpszOutput, IntPtr lpInitData);
        [DllImport("gdi32.dll")]
        static extern bool DeleteDC(IntPtr hdc);
    }
}
