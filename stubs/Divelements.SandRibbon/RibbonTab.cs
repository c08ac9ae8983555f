// Stand-in for the commercial Divelements SandRibbon library (no registry serves it): a small
// WinForms replacement with only the types and members the TMA ribbon uses.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Divelements.SandRibbon
{
    /// <summary>
    /// A tab of the ribbon. It shows each visible chunk as a box with the chunk's text, holding a
    /// WinForms button per widget; a popup's menu items open as a context menu.
    /// </summary>
    public class RibbonTab : TabPage
    {
        public List<WidgetBase> Chunks { get; } = new List<WidgetBase>();

        internal void Build(ToolTip toolTip)
        {
            Controls.Clear();
            var chunks = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
            foreach (WidgetBase chunk in Chunks)
            {
                if (!chunk.Visible)
                    continue;
                var box = new GroupBox { Text = chunk.Text };
                var items = new FlowLayoutPanel { Location = new Point(4, 16), AutoSize = true, WrapContents = false };
                AddItems(items, chunk.Items, toolTip);
                Size size = items.GetPreferredSize(Size.Empty);
                box.Size = new Size(size.Width + 8, size.Height + 20);
                box.Controls.Add(items);
                SetToolTip(toolTip, box, chunk);
                chunks.Controls.Add(box);
            }
            Controls.Add(chunks);
        }

        static void AddItems(Control parent, IEnumerable<WidgetBase> widgets, ToolTip toolTip)
        {
            foreach (WidgetBase widget in widgets)
            {
                if (!widget.Visible)
                    continue;
                if (widget is Button ribbonButton)
                {
                    var button = new System.Windows.Forms.Button
                    {
                        Text = ribbonButton.Text,
                        Image = ribbonButton.Image,
                        AutoSize = true,
                        TextImageRelation = ribbonButton.TextContentRelation == TextContentRelation.Underneath ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText
                    };
                    button.Click += (s, e) => OnButtonClick(button, ribbonButton);
                    SetToolTip(toolTip, button, ribbonButton);
                    parent.Controls.Add(button);
                }
                else
                {
                    AddItems(parent, widget.Items, toolTip);
                }
            }
        }

        static void OnButtonClick(Control button, Button ribbonButton)
        {
            if (ribbonButton.DropDownStyle != DropDownStyle.ButtonPopup || ribbonButton.PopupWidget == null)
            {
                ribbonButton.PerformClick();
                return;
            }
            var menu = new ContextMenuStrip();
            foreach (WidgetBase popupItem in ribbonButton.PopupWidget.Items)
            {
                foreach (WidgetBase item in popupItem.Items)
                {
                    if (item is MenuItem menuItem)
                        menu.Items.Add(menuItem.Text, menuItem.Image, (s, e) => menuItem.PerformClick());
                }
            }
            menu.Show(button, new Point(0, button.Height));
        }

        static void SetToolTip(ToolTip toolTip, Control control, WidgetBase widget)
        {
            if (widget.ToolTip != null)
                toolTip.SetToolTip(control, widget.ToolTip.Title + "\n" + widget.ToolTip.Text);
        }
    }
}
