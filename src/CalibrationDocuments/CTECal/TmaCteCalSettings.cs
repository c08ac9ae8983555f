using CalroVex.Utils;

namespace CalroVex.Mercury.TmaUI.CalibrationDocuments.CTECal
{
    /// <summary>
    /// The view settings of a CTE calibration tab.
    /// </summary>
    public class TmaCteCalSettings : IAppViewSettings
    {
    }
}
