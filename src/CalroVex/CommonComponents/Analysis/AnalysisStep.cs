using System.Collections.Generic;

namespace CalroVex.CommonComponents.Analysis
{
    /// <summary>
    /// One step of an analysis: its limits on the x signal and its results.
    /// </summary>
    public class AnalysisStep
    {
        public List<AnalysisParameter> LimitParameters { get; } = new List<AnalysisParameter>();
        public List<AnalysisParameter> OutputParameters { get; } = new List<AnalysisParameter>();
    }
}
