using System;
using CalroVex.InstrumentSupport;

namespace CalroVex.InstrumentTriosTma.CalibrationSummaryTma
{
    /// <summary>
    /// A CTE calibration run of modulated TMA, analysed on the reversing dimension change.
    /// </summary>
    public class MTMACTECalAnalysis : CTECalAnalysis
    {
        public MTMACTECalAnalysis(MercuryCTEStandard standard, Guid resultFileProcedureGuid)
            : base(standard, resultFileProcedureGuid)
        {
        }
    }
}
