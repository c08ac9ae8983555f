using System.Collections.Generic;
using CalroVex.CommonComponents.ResultsHandler;
using CalroVex.MercuryCommonCalibrationService;
using CalroVex.ThermalCommon.Calibration;

namespace CalroVex.InstrumentTriosTma
{
    /// <summary>
    /// The results file of a TMA calibration: its calibration summaries, and what an automatic
    /// calibration run asks for.
    /// </summary>
    public class ResultsFileTmaCalAnalysis : ResultsFile
    {
        public List<ICalibrationSummaryBase> CalibrationSummaries { get; } = new List<ICalibrationSummaryBase>();
        public AutoCalAction AutoCalAction { get; set; }
    }
}
