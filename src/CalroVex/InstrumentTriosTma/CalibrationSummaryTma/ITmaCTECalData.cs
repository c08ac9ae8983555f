using System.Collections.Generic;
using CalroVex.MercuryCommonCalibrationService;

namespace CalroVex.InstrumentTriosTma.CalibrationSummaryTma
{
    /// <summary>The summary of a CTE calibration and its runs.</summary>
    public interface ITmaCTECalData : ICalibrationSummaryBase
    {
        List<CTECalAnalysis> CTEInputAnalysis { get; }

        /// <summary>
        /// Puts the mean constant of the runs marked to apply into the instrument response, and
        /// returns those runs.
        /// </summary>
        List<CTECalAnalysis> FillResponseWithAverageApplied();
    }
}
