using System.Drawing;
using System.Windows.Forms;

namespace CalroVex.Utils
{
    /// <summary>
    /// An option category that supplies its panel and header for the host's Options dialog.
    /// </summary>
    public interface IOptionSubForm
    {
        string ComboListString { get; }
        Image PictureHeader { get; }
        string LabelHeader { get; }
        Panel OptionForm { get; }
        void DialogClosed();
    }
}
