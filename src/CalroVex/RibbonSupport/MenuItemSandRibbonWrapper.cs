using Divelements.SandRibbon;

namespace CalroVex.RibbonSupport
{
    /// <summary>
    /// Wraps a ribbon widget as a command for the application; its Tag names the command.
    /// </summary>
    public class MenuItemSandRibbonWrapper
    {
        readonly WidgetBase _widget;

        public MenuItemSandRibbonWrapper(WidgetBase widget)
        {
            _widget = widget;
        }

        public object Tag => _widget.Tag;
    }
}
