/*
 * Draws a tab header as an optional image at the left, vertically centred, followed by bold
 * 14-point text filling the remaining width. Setting either property invalidates the control, and
 * ResizeRedraw makes a resize repaint the whole control, so the centring follows the height.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CalroVex.InstrumentGeneralUI
{
    /// <summary>
    /// The header strip of a document tab: its image and its text.
    /// </summary>
    public class TriosHeaderControl : UserControl
    {
        Image _headerImage;
        string _headerText;

        public TriosHeaderControl()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public Image HeaderImage
        {
            get { return _headerImage; }
            set { _headerImage = value; Invalidate(); }
        }

        public string HeaderText
        {
            get { return _headerText; }
            set { _headerText = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Left margin of 8 px; with a 16-px-wide image the text starts at 8 + 16 + 8 = 32.
            int x = 8;
            if (_headerImage != null)
            {
                e.Graphics.DrawImage(_headerImage, x, (Height - _headerImage.Height) / 2);
                x += _headerImage.Width + 8;
            }
            // A new font is created on each paint and disposed; only the family of the control's
            // Font is kept.
            using (var font = new Font(Font.FontFamily, 14f, FontStyle.Bold))
            {
                TextRenderer.DrawText(e.Graphics, _headerText, font, new Rectangle(x, 0, Width - x, Height), ForeColor, TextFormatFlags.VerticalCenter);
            }
        }
    }
}
