using System.Windows;

namespace CalroVex.MercuryCommonViews
{
    /// <summary>
    /// The shared resources of the common views, merged once into the application resources.
    /// </summary>
    public class MercuryCommonViews : ResourceDictionary
    {
    }
}
