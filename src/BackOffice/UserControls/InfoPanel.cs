/*
 * A Label that paints its background as a horizontal gradient from BackColor to BackColor2, with
 * its text centred.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BackOffice.UserControls
{
    /// <summary>A header band: its text, centred, on a colour fading from BackColor to BackColor2.</summary>
    public class InfoPanel : Label
    {
        public InfoPanel()
        {
            TextAlign = ContentAlignment.MiddleCenter;
        }

        public Color BackColor2 { get; set; }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // A gradient brush cannot be built over an empty rectangle, so a zero width or height
            // falls back to the plain background, as an unset BackColor2 does.
            if (BackColor2.IsEmpty || Width == 0 || Height == 0)
            {
                base.OnPaintBackground(e);
                return;
            }
            using (LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle, BackColor, BackColor2, LinearGradientMode.Horizontal))
                e.Graphics.FillRectangle(brush, ClientRectangle);
        }
    }
}
