/*
 * Step states and axis types; Calculate sets Failed or CalculatedState.
 */
namespace CalroVex.CommonComponents.Analysis
{
    public enum AnalysisStepState
    {
        NotCalculated,
        Valid,
        Complete,
        Failed
    }

    public enum AnalysisAxesType
    {
        ScatterAnalysisDefault
    }
}
