using CalroVex.RibbonSupport;

namespace CalroVex.Utils
{
    /// <summary>
    /// Receives the ribbon's commands; the item's Tag names the command.
    /// </summary>
    public interface ICmdConsumer
    {
        void HandleCmd(MenuItemSandRibbonWrapper item);
    }
}
