// Stand-in for the VistaButton control of another project, which no registry serves: a button that
// paints its face from ButtonColor to BaseColor with ButtonText, greyed when disabled.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace VistaButtonTest
{
    /// <summary>
    /// The buttons' colour schemes; the first is the designer's Navy and (0,0,192).
    /// </summary>
    public enum ColorScheme { Blue, Green, Black }

    public class VistaButton : Button
    {
        private static readonly Color[] baseColors = { Color.Navy, Color.DarkGreen, Color.Black };
        private static readonly Color[] buttonColors = { Color.FromArgb(0, 0, 192), Color.FromArgb(0, 160, 0), Color.DimGray };

        private Color baseColor = baseColors[0];
        private Color buttonColor = buttonColors[0];
        private string buttonText = "";

        public Color BaseColor { get { return baseColor; } set { baseColor = value; Invalidate(); } }

        public Color ButtonColor { get { return buttonColor; } set { buttonColor = value; Invalidate(); } }

        public string ButtonText { get { return buttonText; } set { buttonText = value; Invalidate(); } }

        /// <summary>
        /// Sets the scheme's colours on every VistaButton under the control.
        /// </summary>
        public static void SwitchColorScheme(Control control, ColorScheme scheme)
        {
            foreach (Control c in control.Controls)
            {
                VistaButton button = c as VistaButton;
                if (button != null)
                {
                    button.BaseColor = baseColors[(int)scheme];
                    button.ButtonColor = buttonColors[(int)scheme];
                }
                SwitchColorScheme(c, scheme);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle r = ClientRectangle;
            using (LinearGradientBrush brush = new LinearGradientBrush(r, ButtonColor, BaseColor, LinearGradientMode.Vertical))
            {
                e.Graphics.FillRectangle(brush, r);
            }
            TextRenderer.DrawText(e.Graphics, ButtonText, Font, r, Enabled ? ForeColor : SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
