/*
 * Keeps the CTE runs in its own list and relays each run's property changes as its own. Averaging
 * takes CTEConstant over the runs with ApplyCTEConstant set, e.g. applied 1.02 and 0.98 with 1.50
 * not applied give 1.00.
 */
using System.Collections.Generic;
using System.Linq;
using CalroVex.InstrumentSupport;

namespace CalroVex.InstrumentTriosTma.CalibrationSummaryTma
{
    /// <summary>
    /// A CTE (or modulated CTE) calibration summary.
    /// </summary>
    public class TmaCTECalData : TmaCalibrationSummary, ITmaCTECalData
    {
        public TmaCTECalData(CalibrationTypes calibrationType, IEnumerable<CTECalAnalysis> runs)
            : base(calibrationType)
        {
            // ToList copies the sequence, so later changes to the caller's collection are not
            // seen; the run objects themselves are shared.
            CTEInputAnalysis = runs.ToList();
            CTEInputAnalysis.ForEach(Watch);
        }

        public List<CTECalAnalysis> CTEInputAnalysis { get; }

        public List<CTECalAnalysis> FillResponseWithAverageApplied()
        {
            var applied = CTEInputAnalysis.Where(run => run.ApplyCTEConstant).ToList();
            // With no applied runs the constant is NaN instead of the exception Average would
            // throw.
            InstrumentResponse.CTEConstant = applied.Count == 0 ? double.NaN : applied.Average(run => run.CTEConstant);
            return applied;
        }
    }
}
