namespace CalroVex.Mercury.General
{
    /// <summary>
    /// Prints the details of a document's test: print, preview and page setup.
    /// </summary>
    public abstract class MercuryPrintHelper : IPrintSampleText
    {
        public abstract void PrintTest(bool showPrintDialog);
        public abstract void PreviewTest();
        public abstract void TestPageSetup();
        public abstract string GetSampleText();

        /// <summary>
        /// Whether the document holds a test to print.
        /// </summary>
        public abstract bool GetCurrentTest();
    }
}
