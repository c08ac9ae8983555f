namespace CalroVex.Mercury.GeneralUI.CalibrationAnalysisUI
{
    /// <summary>
    /// Why a calibration cannot be applied.
    /// </summary>
    public enum MercuryTransformationErrors
    {
        None,
        NotConnected,
        NoData,
        NoCalRun,
        BadAnalysis
    }
}
