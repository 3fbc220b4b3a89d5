/*
 * Paints a vertical gradient over the given rectangle, gray at the top to black at the bottom.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Launcher.Utils
{
    static class GradientBackground
    {
        internal static void Draw(Rectangle rect, PaintEventArgs e)
        {
            // An empty rectangle, such as a minimized form's client area, would make the brush
            // constructor throw.
            if (rect.IsEmpty)
                return;
            using (LinearGradientBrush brush = new LinearGradientBrush(rect, Color.Gray, Color.Black, 90.0f))
            {
                e.Graphics.FillRectangle(brush, rect);
            }
        }
    }

}
