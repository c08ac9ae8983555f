using System.Collections.Generic;
using CalroVex.InstrumentSupport;

namespace CalroVex.MercuryCommonCalibrationService
{
    /// <summary>
    /// The calibration sent to the instrument: the CTE constant, or the measured temperature for
    /// each standard's reference temperature.
    /// </summary>
    public class CalibrationResponse
    {
        public CalibrationResponse(CalibrationTypes calibrationType)
        {
            CalibrationType = calibrationType;
        }

        public CalibrationTypes CalibrationType { get; }
        public double CTEConstant { get; set; } = double.NaN;
        public Dictionary<float, float> TemperatureTable { get; } = new Dictionary<float, float>();
    }
}
