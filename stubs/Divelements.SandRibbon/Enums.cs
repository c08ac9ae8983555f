// Stand-in for the commercial Divelements SandRibbon library (no registry serves it): a small
// WinForms replacement with only the types and members the TMA ribbon uses.
namespace Divelements.SandRibbon
{
    public enum LayoutDirection { Horizontal, Vertical }

    public enum DropDownStyle { None, ButtonPopup }

    public enum TextContentRelation { Beside, Underneath }

    /// <summary>
    /// The spacing around a widget.
    /// </summary>
    public struct WidgetEdges
    {
        public WidgetEdges(int left, int top, int right, int bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public int Left { get; }
        public int Top { get; }
        public int Right { get; }
        public int Bottom { get; }
    }
}
