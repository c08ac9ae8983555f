using System.Collections.Generic;
using CalroVex.MercuryCommonCalibrationService;

namespace CalroVex.InstrumentTriosTma.CalibrationSummaryTma
{
    /// <summary>The summary of a temperature calibration and its runs, by standard name.</summary>
    public interface ITmaTempCalData : ICalibrationSummaryBase
    {
        Dictionary<string, List<TMATempCalAnalysis>> TemperatureInputAnalysis { get; }

        /// <summary>
        /// Puts the mean measured onset of each standard's runs marked to apply into the
        /// instrument response, by reference temperature, and returns those runs.
        /// </summary>
        List<TMATempCalAnalysis> FillResponseWithAverageApplied();
    }
}
