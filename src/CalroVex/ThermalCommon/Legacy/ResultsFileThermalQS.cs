using CalroVex.CommonComponents.ResultsHandler;

namespace CalroVex.ThermalCommon.Legacy
{
    /// <summary>A results file of a Q-series instrument.</summary>
    public class ResultsFileThermalQS : ResultsFile
    {
    }
}
