/*
 * Holds one CTE calibration run. The analysis limits are copied from the standard at construction,
 * so editing them here leaves the standard alone, and later edits to the standard do not reach
 * this run. Every setter goes through Set, which raises PropertyChanged even when the value is
 * unchanged.
 */
using System;
using CalroVex.InstrumentSupport;

namespace CalroVex.InstrumentTriosTma.CalibrationSummaryTma
{
    /// <summary>
    /// A CTE calibration run: its standard, its analysis limits (from the standard at first), the
    /// measured CTE and the constant derived from it.
    /// </summary>
    public class CTECalAnalysis : TmaCalAnalysisBase
    {
        /// <summary>
        /// A run counts toward the averaged constant unless it is cleared.
        /// </summary>
        bool _applyCTEConstant = true;
        float _singleAnalysisLimit;
        float _lowerAnalysisLimit;
        float _upperAnalysisLimit;
        /// <summary>
        /// Both results stay NaN until they are computed, so a run that was never analysed shows no
        /// number.
        /// </summary>
        double _measuredCTE = double.NaN;
        double _cteConstant = double.NaN;

        public CTECalAnalysis(MercuryCTEStandard standard, Guid resultFileProcedureGuid)
            : base(resultFileProcedureGuid)
        {
            Standard = standard;
            _singleAnalysisLimit = standard.SingleAnalysisPoint;
            _lowerAnalysisLimit = standard.LowerAnalysisLimit;
            _upperAnalysisLimit = standard.UpperAnalysisLimit;
        }

        public MercuryCTEStandard Standard { get; }
        public bool ApplyCTEConstant { get => _applyCTEConstant; set => Set(ref _applyCTEConstant, value); }
        public float SingleAnalysisLimit { get => _singleAnalysisLimit; set => Set(ref _singleAnalysisLimit, value); }
        public float LowerAnalysisLimit { get => _lowerAnalysisLimit; set => Set(ref _lowerAnalysisLimit, value); }
        public float UpperAnalysisLimit { get => _upperAnalysisLimit; set => Set(ref _upperAnalysisLimit, value); }
        public double MeasuredCTE { get => _measuredCTE; set => Set(ref _measuredCTE, value); }
        public double CTEConstant { get => _cteConstant; set => Set(ref _cteConstant, value); }
    }
}
