using System.Drawing;
using System.Windows.Forms;

namespace CalroVex.Utils
{
    /// <summary>
    /// A section header of an options page: its text in bold with a line under it.
    /// </summary>
    public class OptionsBorderBox : Control
    {
        public OptionsBorderBox()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var font = new Font(Font, FontStyle.Bold))
            {
                TextRenderer.DrawText(e.Graphics, Text, font, new Point(0, 0), ForeColor);
                int y = font.Height + 2;
                e.Graphics.DrawLine(SystemPens.ControlDark, 0, y, Width, y);
            }
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }
    }
}
