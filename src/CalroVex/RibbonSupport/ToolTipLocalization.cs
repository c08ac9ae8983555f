using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;
using Divelements.SandRibbon;

namespace CalroVex.RibbonSupport
{
    /// <summary>
    /// Sets the tooltips of a form's ribbon from a tooltip file: one ToolTip element per tag, with
    /// its Title and Text, is given to every ribbon tab and widget carrying that tag.
    /// </summary>
    public class ToolTipLocalization
    {
        /// <summary>
        /// The tooltip file beside the module's assembly, named from the prefix.
        /// </summary>
        public string ConstructToolTipFullPathFileName(string prefix)
        {
            return Path.Combine(Path.GetDirectoryName(new System.Uri(typeof(ToolTipLocalization).Assembly.CodeBase).LocalPath), prefix + ".xml");
        }

        public void SetToolTips(Control form, string fileName)
        {
            var tips = new Dictionary<string, SuperToolTip>();
            foreach (XElement tip in XDocument.Load(fileName).Root.Elements("ToolTip"))
                tips[(string)tip.Attribute("Tag")] = new SuperToolTip((string)tip.Attribute("Title"), (string)tip.Attribute("Text"), null, false);
            foreach (Control control in form.Controls)
            {
                if (control is Ribbon ribbon)
                {
                    foreach (RibbonTab tab in ribbon.Controls)
                    {
                        if (tab.Tag is string tabTag && tips.TryGetValue(tabTag, out SuperToolTip tabTip))
                            tab.ToolTipText = tabTip.Text;
                        SetWidgetToolTips(tab.Chunks, tips);
                    }
                }
            }
        }

        static void SetWidgetToolTips(IEnumerable<WidgetBase> widgets, Dictionary<string, SuperToolTip> tips)
        {
            foreach (WidgetBase widget in widgets)
            {
                if (widget.Tag is string tag && tips.TryGetValue(tag, out SuperToolTip tip))
                    widget.ToolTip = tip;
                SetWidgetToolTips(widget.Children, tips);
            }
        }
    }
}
