/*
 * Builds plain text describing a results file's sample and passes it to TaListPrinter for printing
 * or preview. The constructor keeps the file only when the document is IResults whose Results is a
 * ResultsFile, and GetCurrentTest reports whether it found one. Each print or preview clears and
 * refills a shared buffer with a header line followed by operator, project, notes and file path
 * lines.
 */
using System.Text;
using CalroVex.CommonComponents.ResultsHandler;
using CalroVex.Mercury.General;
using CalroVex.ThermalResources.Properties;
using CalroVex.Utils;

namespace CalroVex.InstrumentTriosTma
{
    public  class TmaPrintHelper : MercuryPrintHelper
    {

        /// <summary>
        /// Null when the constructor could not resolve a ResultsFile; the text-building methods
        /// dereference it, and GetCurrentTest reports whether it is set.
        /// </summary>
        ResultsFile _file;
        /// <summary>
        /// Reused across calls; PrepPrint clears it first so earlier output is not repeated.
        /// </summary>
        readonly StringBuilder _sbPrintText = new StringBuilder();
        /// <summary>
        /// TMA Print Helper
        /// </summary>                

        public TmaPrintHelper(IAppDoc appDoc)
        {
           
                if (appDoc is IResults results)
                {
                    if (results.Results is ResultsFile file)
                        _file = file;
                }
        
        }

        /// <summary>
        /// Shows the page setup for printing the test
        /// </summary>
        public override void TestPageSetup()
        {
            // The printer object is disposed as soon as the page setup dialog returns.
            using (TaListPrinter lp = new TaListPrinter())
            { lp.PageSetup(); }
        }

        /// <summary>
        /// Allows ability to print the test to a printer, and optionally prompt with
        /// the print dialog
        /// </summary>
        /// <param name="showPrintDialog">True to prompt user with the print 
        /// dialog, false otherwise</param>

        public override void PrintTest(bool showPrintDialog)
        {
            using (TaListPrinter lp = new TaListPrinter())
            {
                // The text must be rebuilt before the printer reads the buffer.
                PrepPrint();
                lp.PrintList(showPrintDialog, _sbPrintText.ToString());
            }
        }

        /// <summary>
        /// Shows the test print out.
        /// </summary>
        public override void PreviewTest()
        {
            using (TaListPrinter lp = new TaListPrinter())
            {
                PrepPrint();
                lp.PrintPreview(_sbPrintText.ToString());
            }
        }
        #region Prepare Print variables
        private void PrepPrint()
        {
            _sbPrintText.Clear();            
            PrepareSampleText();
            PrepareProcedureText();
        }
        private void PrepareSampleText()
        {
            // The header line starts with the "#HEADER" marker and appends " : " and the sample
            // name only when the name is not empty.
            _sbPrintText.AppendLine(string.Format("{0}{1}{2}", "#HEADER", Resources.Sample, (string.IsNullOrEmpty(_file.Sample.Name) ? string.Empty : " : " + _file.Sample.Name)));
            _sbPrintText.AppendLine(RetrieveSampleText());
        }
        private void PrepareProcedureText()
        {
        }

        #endregion Prepare Print variables
        /// <summary>
        /// Builds a new string on each call and does not touch the shared buffer, so GetSampleText
        /// can call it on its own.
        /// </summary>
        private string RetrieveSampleText()
        {
            var sb = new StringBuilder();            
            sb.AppendLine($"{Resources.Operator} : {_file.Sample.Operator}");
            sb.AppendLine($"{Resources.project} : {_file.Sample.Project}");
            sb.AppendLine($"{Resources.Notes} : {_file.Sample.Notes}");
            sb.AppendLine($"{Resources.FilePath} : {_file.Name}");
            return sb.ToString();
        }
        public override string GetSampleText()
        {
            return RetrieveSampleText();
        }

        public override bool GetCurrentTest()
        {
            return _file != null;
        }
       
    }
}
