using System.Windows;

namespace CalroVex.MercuryCommonViews.SegmentUI
{
    /// <summary>
    /// The resources of the segment views, merged once into the application resources.
    /// </summary>
    public class SegmentUIDictionary : ResourceDictionary
    {
    }
}
