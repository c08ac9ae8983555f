using CalroVex.CommonComponents.ResultsHandler;

namespace CalroVex.InstrumentTriosTma
{
    /// <summary>
    /// The results file of a TMA experiment.
    /// </summary>
    public class ResultsFileMercuryTMA : ResultsFile
    {
    }
}
