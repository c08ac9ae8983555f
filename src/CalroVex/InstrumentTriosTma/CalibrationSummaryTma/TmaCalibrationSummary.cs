/*
 * Base of the TMA calibration summaries. It holds the descriptive fields and a CalibrationResponse
 * created for the given calibration type, which the subclasses fill.
 */
using System.ComponentModel;
using CalroVex.InstrumentSupport;
using CalroVex.MercuryCommonCalibrationService;

namespace CalroVex.InstrumentTriosTma.CalibrationSummaryTma
{
    /// <summary>
    /// A TMA calibration summary. A change of any of its runs is raised as its own PropertyChanged.
    /// </summary>
    public abstract class TmaCalibrationSummary : ICalibrationSummaryBase
    {
        protected TmaCalibrationSummary(CalibrationTypes calibrationType)
        {
            InstrumentResponse = new CalibrationResponse(calibrationType);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string Name { get; set; }
        public string Description { get; set; }
        public string InstrumentSerial { get; set; }
        public double HeatingRate { get; set; }
        public MercurySourceTwoGasType GasType { get; set; }
        public CalibrationResponse InstrumentResponse { get; }

        protected void Watch(INotifyPropertyChanged run)
        {
            // The event args are passed on unchanged, so the property name is the run's, not the
            // summary's. The handler is never removed, so a watched run keeps the summary
            // referenced.
            run.PropertyChanged += (sender, e) => PropertyChanged?.Invoke(this, e);
        }
    }
}
