using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace CalroVex.InstrumentTriosTma.CalibrationSummaryTma
{
    /// <summary>
    /// One calibration run of a calibration summary, found by its procedure step id. Every change
    /// raises PropertyChanged.
    /// </summary>
    public abstract class TmaCalAnalysisBase : INotifyPropertyChanged
    {
        protected TmaCalAnalysisBase(Guid resultFileProcedureGuid)
        {
            ResultFileProcedureGuid = resultFileProcedureGuid;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public Guid ResultFileProcedureGuid { get; }

        protected void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
