/*
 * Prints or previews a text one line per row, starting at the top margin; a line that begins with
 * the header marker is drawn in the larger bold font with the marker cut off. The print document
 * raises BeginPrint, which rewinds the shared line cursor, and then PrintPage once per page. Each
 * page draws lines until the next one would cross the bottom margin, then asks for another page.
 * Page settings confirmed in PageSetup go into a static field, so printers created later in the
 * process start with them.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace CalroVex.Utils
{
    /// <summary>
    /// Prints a list of text lines with WinForms printing. A line that starts with "#HEADER" is
    /// printed as a heading, without the marker. The page setup is kept for later printers.
    /// </summary>
    public class TaListPrinter : IDisposable
    {
        const string HeaderMark = "#HEADER";
        /// <summary>
        /// Shared by all instances and null until a page setup dialog is confirmed with OK.
        /// </summary>
        static PageSettings _pageSettings;
        readonly PrintDocument _document = new PrintDocument();
        readonly Font _font = new Font(FontFamily.GenericSansSerif, 10f);
        readonly Font _headerFont = new Font(FontFamily.GenericSansSerif, 12f, FontStyle.Bold);
        string[] _lines = new string[0];
        int _nextLine;

        public TaListPrinter()
        {
            if (_pageSettings != null)
                _document.DefaultPageSettings = _pageSettings;
            // Both a preview and a real print run the document from the start. Without this reset,
            // a second run would begin after the last line and produce one empty page.
            _document.BeginPrint += (s, e) => _nextLine = 0;
            _document.PrintPage += OnPrintPage;
        }

        public void PageSetup()
        {
            using (var dlg = new PageSetupDialog { Document = _document })
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                    _pageSettings = _document.DefaultPageSettings;
            }
        }

        public void PrintList(bool showPrintDialog, string text)
        {
            SetText(text);
            if (showPrintDialog)
            {
                using (var dlg = new PrintDialog { Document = _document })
                {
                    if (dlg.ShowDialog() != DialogResult.OK)
                        return;
                }
            }
            _document.Print();
        }

        public void PrintPreview(string text)
        {
            SetText(text);
            using (var dlg = new PrintPreviewDialog { Document = _document })
            { dlg.ShowDialog(); }
        }

        void SetText(string text)
        {
            // Windows line breaks become "\n" before the split, and null counts as empty text,
            // which gives one empty line. For example, "a\r\nb\n" gives three lines: "a", "b" and
            // "".
            _lines = (text ?? string.Empty).Replace("\r\n", "\n").Split('\n');
        }

        void OnPrintPage(object sender, PrintPageEventArgs e)
        {
            float y = e.MarginBounds.Top;
            while (_nextLine < _lines.Length)
            {
                string line = _lines[_nextLine];
                bool header = line.StartsWith(HeaderMark, StringComparison.Ordinal);
                Font font = header ? _headerFont : _font;
                float height = font.GetHeight(e.Graphics);
                // The second test lets a line taller than the whole margin area still print alone
                // on a page. Without it the cursor would never advance and every page would ask
                // for another.
                if (y + height > e.MarginBounds.Bottom && y > e.MarginBounds.Top)
                {
                    e.HasMorePages = true;
                    return;
                }
                // For example, "#HEADERResults" is drawn as "Results".
                e.Graphics.DrawString(header ? line.Substring(HeaderMark.Length) : line, font, Brushes.Black, e.MarginBounds.Left, y);
                y += height;
                _nextLine++;
            }
            e.HasMorePages = false;
        }

        public void Dispose()
        {
            _document.Dispose();
            _font.Dispose();
            _headerFont.Dispose();
        }
    }
}
