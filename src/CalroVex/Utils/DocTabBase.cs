using System.Drawing;
using System.Windows.Forms;

namespace CalroVex.Utils
{
    /// <summary>
    /// A document tab the host shows for an open document, with its title, image and printing.
    /// </summary>
    public class DocTabBase : UserControl
    {
        public DocTabBase(IAppDoc doc, IAppViewSettings settings)
        {
            Document = doc;
            Settings = settings;
        }

        public IAppDoc Document { get; }
        public IAppViewSettings Settings { get; }
        public string Title { get; set; }
        public Image Image { get; set; }

        public virtual bool CanPrint => false;

        public virtual void Print(bool showPrintDialog)
        {
        }

        public virtual void PrintPreview()
        {
        }

        public virtual void PageSetup()
        {
        }
    }
}
