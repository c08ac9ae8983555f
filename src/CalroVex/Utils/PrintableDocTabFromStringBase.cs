/*
 * Turns any string-producing tab into a printable one: CanPrint is true, and print and preview
 * each read PrintString afresh and hand it to a new TaListPrinter that is disposed when the call
 * ends.
 */
namespace CalroVex.Utils
{
    /// <summary>
    /// A document tab that prints the text its PrintString gives, through TaListPrinter.
    /// </summary>
    public abstract class PrintableDocTabFromStringBase : DocTabBase
    {
        protected PrintableDocTabFromStringBase(IAppDoc doc, IAppViewSettings settings)
            : base(doc, settings)
        {
        }

        protected abstract string PrintString { get; }

        public override bool CanPrint => true;

        public override void Print(bool showPrintDialog)
        {
            using (var lp = new TaListPrinter())
            { lp.PrintList(showPrintDialog, PrintString); }
        }

        public override void PrintPreview()
        {
            using (var lp = new TaListPrinter())
            { lp.PrintPreview(PrintString); }
        }

        /// <summary>
        /// Page setup needs no text, so PrintString is not read here.
        /// </summary>
        public override void PageSetup()
        {
            using (var lp = new TaListPrinter())
            { lp.PageSetup(); }
        }
    }
}
