using System.Windows;

namespace CalroVex.TmaViews.Converters
{
    /// <summary>
    /// The converters of the TMA views, merged once into the application resources.
    /// </summary>
    public class TMAConverters : ResourceDictionary
    {
    }
}
