using System;
using System.Windows.Forms;

namespace CalroVex.Utils
{
    /// <summary>
    /// The application's message box. The host may route it through Presenter; by default it is
    /// the WinForms message box.
    /// </summary>
    public static class TAMessageBox
    {
        public static Func<string, string, MessageBoxButtons, MessageBoxIcon, DialogResult> Presenter { get; set; } = MessageBox.Show;

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Presenter(text, caption, buttons, icon);
        }
    }
}
