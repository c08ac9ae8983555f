using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using CalroVex.CommonComponents.ResultsHandler;
using CalroVex.Mercury.General;
using CalroVex.MercuryDeviceSupport;
using CalroVex.PrismUtility;
using CalroVex.Utils;

namespace CalroVex.Mercury.GeneralUI.ResultFiles
{
    /// <summary>
    /// The base of an experiment view model: the document's results file, whose every scalar
    /// change comes to ScalarChanged, the reset of the user's sample values, and the sample text.
    /// </summary>
    public abstract class ExperimentBaseViewModel : IExperimentBaseViewModel
    {
        protected ExperimentBaseViewModel(IAppDoc doc)
        {
            Results = ((IResults)doc).Results;
            Results.ScalarPool.ScalarChanged += ScalarPool_ScalarChanged;
            ResetSampleCommand = new StrongDelegateCommand<object>(OnResetSample);
            PrintHelper = GetPrintHelper(doc);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public ResultsFile Results { get; }
        public ICommand ResetSampleCommand { get; }
        public IPrintSampleText PrintHelper { get; }

        /// <summary>Whether the user's sample values are still those of the file.</summary>
        public virtual bool ScalarsAreOriginal => true;

        public abstract List<KeyValuePair<MercuryTestMode, string>> TestModeList { get; }

        /// <summary>Puts the user's sample values back to those of the file.</summary>
        public virtual void OnResetSample(object o)
        {
        }

        protected abstract void ScalarChanged(Guid scalar);

        protected abstract IPrintSampleText GetPrintHelper(IAppDoc doc);

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        void ScalarPool_ScalarChanged(object sender, Guid scalar)
        {
            ScalarChanged(scalar);
        }

        public virtual void Dispose()
        {
            Results.ScalarPool.ScalarChanged -= ScalarPool_ScalarChanged;
        }
    }
}
