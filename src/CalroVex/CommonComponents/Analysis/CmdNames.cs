namespace CalroVex.CommonComponents.Analysis
{
    /// <summary>
    /// The names of the commands a graph view executes.
    /// </summary>
    public static class CmdNames
    {
        public const string AnalysisEdit = "AnalysisEdit";
    }
}
