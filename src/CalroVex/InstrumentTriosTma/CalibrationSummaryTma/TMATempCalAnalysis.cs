using System;
using CalroVex.InstrumentSupport;

namespace CalroVex.InstrumentTriosTma.CalibrationSummaryTma
{
    /// <summary>
    /// A temperature calibration run: its standard with the reference temperature, and the
    /// measured onset temperature.
    /// </summary>
    public class TMATempCalAnalysis : TmaCalAnalysisBase
    {
        float _tempMeasured = float.NaN;
        bool _applyTempOffset = true;

        public TMATempCalAnalysis(MercuryStandard standard, Guid resultFileProcedureGuid)
            : base(resultFileProcedureGuid)
        {
            Standard = standard;
        }

        public MercuryStandard Standard { get; }
        public float TempMeasured { get => _tempMeasured; set => Set(ref _tempMeasured, value); }
        public bool ApplyTempOffset { get => _applyTempOffset; set => Set(ref _applyTempOffset, value); }
    }
}
