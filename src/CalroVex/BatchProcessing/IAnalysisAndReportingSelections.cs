namespace CalroVex.BatchProcessing
{
    /// <summary>The analysis and report templates of a test.</summary>
    public interface IAnalysisAndReportingSelections
    {
    }
}
