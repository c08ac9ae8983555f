/*
 * Groups temperature runs by standard name and, on request, averages the measured onsets of the
 * applied runs per reference temperature into the response's temperature table.
 */
using System.Collections.Generic;
using System.Linq;
using CalroVex.InstrumentSupport;

namespace CalroVex.InstrumentTriosTma.CalibrationSummaryTma
{
    /// <summary>
    /// A temperature calibration summary.
    /// </summary>
    public class TmaTempCalData : TmaCalibrationSummary, ITmaTempCalData
    {
        public TmaTempCalData(IEnumerable<TMATempCalAnalysis> runs)
            : base(CalibrationTypes.TMATemperature)
        {
            // Runs whose standards share a UserName share a group; a null UserName makes
            // ToDictionary throw.
            TemperatureInputAnalysis = runs.GroupBy(run => run.Standard.UserName).ToDictionary(group => group.Key, group => group.ToList());
            foreach (var run in TemperatureInputAnalysis.Values.SelectMany(list => list))
                Watch(run);
        }

        public Dictionary<string, List<TMATempCalAnalysis>> TemperatureInputAnalysis { get; }

        public List<TMATempCalAnalysis> FillResponseWithAverageApplied()
        {
            var applied = TemperatureInputAnalysis.Values.SelectMany(list => list).Where(run => run.ApplyTempOffset).ToList();
            // Clearing first drops entries left by standards that no longer have applied runs.
            InstrumentResponse.TemperatureTable.Clear();
            // Grouping is by UserTemperature, so standards that share a reference temperature are
            // averaged together, e.g. onsets 156.2 and 156.8 at 156.6 give 156.5.
            foreach (var standard in applied.GroupBy(run => run.Standard.UserTemperature))
                InstrumentResponse.TemperatureTable[standard.Key] = standard.Average(run => run.TempMeasured);
            return applied;
        }
    }
}
