using System.ComponentModel;
using CalroVex.InstrumentSupport;

namespace CalroVex.MercuryCommonCalibrationService
{
    /// <summary>
    /// The summary of a calibration: where it was run and the response sent to the instrument.
    /// </summary>
    public interface ICalibrationSummaryBase : INotifyPropertyChanged
    {
        string Name { get; }
        string Description { get; }
        string InstrumentSerial { get; }
        double HeatingRate { get; }
        MercurySourceTwoGasType GasType { get; }
        CalibrationResponse InstrumentResponse { get; }
    }
}
