using System.Windows.Controls;
using System.Windows.Input;

namespace CalroVex.TAResourcesXAML.Controls
{
    /// <summary>
    /// A text box that pushes its text to the bound source when the mouse leaves it, as well as
    /// when it loses focus.
    /// </summary>
    public class TextBoxDelayLostMouseUpdate : TextBox
    {
        protected override void OnMouseLeave(MouseEventArgs e)
        {
            base.OnMouseLeave(e);
            GetBindingExpression(TextProperty)?.UpdateSource();
        }
    }
}
