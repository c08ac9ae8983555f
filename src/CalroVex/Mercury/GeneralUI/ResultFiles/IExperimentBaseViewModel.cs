using System;
using System.Collections.Generic;
using System.ComponentModel;
using CalroVex.MercuryDeviceSupport;

namespace CalroVex.Mercury.GeneralUI.ResultFiles
{
    /// <summary>
    /// The view model of a results file's experiment view.
    /// </summary>
    public interface IExperimentBaseViewModel : INotifyPropertyChanged, IDisposable
    {
        bool ScalarsAreOriginal { get; }
        List<KeyValuePair<MercuryTestMode, string>> TestModeList { get; }
    }
}
