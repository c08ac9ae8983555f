using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CalroVex.AppCommonContainer;
using CalroVex.CommonComponents.Analysis;
using CalroVex.CommonComponents.Analysis.Models;
using CalroVex.CommonComponents.ResultsHandler;
using CalroVex.CommonComponents.ResultsHandler.InstrumentGeneral;
using CalroVex.CommonComponents.Variables;
using CalroVex.InstrumentSupport;
using CalroVex.InstrumentTriosTma;
using CalroVex.Mercury.General;
using CalroVex.MercuryCommonCalibrationService;
using CalroVex.ThermalCommon.Calibration;
using CalroVex.ThermalResources.Properties;
using CalroVex.Utils;
using Prism.Commands;

namespace CalroVex.Mercury.GeneralUI.CalibrationAnalysisUI
{
    /// <summary>
    /// The base of the calibration document view models: the calibration summaries of the
    /// document's calibration results file, pushing them to the connected instrument, and opening
    /// a run's data in the host's graph view with an analysis.
    /// </summary>
    public abstract class CalibrationAnalysisBaseViewModel : INotifyPropertyChanged, IDisposable
    {
        string _title;
        bool _hasBadValues;
        bool _appliedPressed;

        protected CalibrationAnalysisBaseViewModel(IAppDoc doc)
        {
            AnalysisDocument = doc as IResultsDoc;
            var calibrationFile = (doc as IResults)?.Results as ResultsFileTmaCalAnalysis;
            CalibrationSummaries = calibrationFile?.CalibrationSummaries ?? new List<ICalibrationSummaryBase>();
            AnalysisMode = calibrationFile?.AutoCalAction ?? AutoCalAction.None;
            GoToCommand = new DelegateCommand<object>(OnGoToCommand);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public IResultsDoc AnalysisDocument { get; }
        public List<ICalibrationSummaryBase> CalibrationSummaries { get; }
        public AutoCalAction AnalysisMode { get; set; }
        public DelegateCommand<object> GoToCommand { get; }

        public string Title
        {
            get { return _title; }
            set { _title = value; RaisePropertyChanged(nameof(Title)); }
        }

        public bool HasBadValues
        {
            get { return _hasBadValues; }
            set { _hasBadValues = value; RaisePropertyChanged(nameof(HasBadValues)); }
        }

        /// <summary>True once the calibration has been sent to the instrument.</summary>
        public bool AppliedPressed
        {
            get { return _appliedPressed; }
            set { _appliedPressed = value; RaisePropertyChanged(nameof(AppliedPressed)); }
        }

        public abstract string PrintString { get; }

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>The connected Mercury instrument of the application, or null.</summary>
        static IMercuryInstrument ConnectedInstrument
        {
            get
            {
                var instrument = ((MainApp.App as IHasInstrument)?.Instrument as TriosMercuryCommonInstrument)?.TheMercuryInstrument;
                return instrument != null && instrument.IsConnected ? instrument : null;
            }
        }

        public virtual bool CanApply(out MercuryTransformationErrors error, out string reason)
        {
            if (ConnectedInstrument == null)
            {
                error = MercuryTransformationErrors.NotConnected;
                reason = Resources.InstrumentNotConnected;
                return false;
            }
            error = MercuryTransformationErrors.None;
            reason = string.Empty;
            return true;
        }

        /// <summary>
        /// Sends each summary's instrument response to the connected instrument.
        /// </summary>
        public virtual bool PushCalibration()
        {
            IMercuryInstrument instrument = ConnectedInstrument;
            if (instrument == null)
                return false;
            bool sent = CalibrationSummaries.All(summary => instrument.FEP.SetCalibration(summary.InstrumentResponse, null));
            AppliedPressed = sent;
            return sent;
        }

        /// <summary>
        /// Runs what an automatic calibration asked for: Apply pushes the calibration when it can
        /// be applied.
        /// </summary>
        protected void DoAutoCal(AutoCalAction action)
        {
            if (action == AutoCalAction.Apply && CanApply(out MercuryTransformationErrors error, out string reason))
                PushCalibration();
        }

        protected abstract void OnGoToCommand(object arg);

        protected abstract void OnCalibrationAnalysisChng(object sender, AnalysisModelStateChangedEventArgs e);

        /// <summary>
        /// Opens the run's zone in a graph of y against x with an onset analysis from minTemp to
        /// maxTemp (baseline in the lower half, steepest tangent in the upper half), whose changes
        /// come back through OnCalibrationAnalysisChng.
        /// </summary>
        protected void ShowTGAOnsetExperiment(Guid xVariable, Guid yVariable, Guid fileProcedureId, double minTemp, double maxTemp)
        {
            if (AnalysisDocument == null)
                return;
            ResultsZone zone = AnalysisDocument.Results.GetZoneFromProcedureId(fileProcedureId);
            var axisDefaults = new GraphAxisDefaultsCollection();
            axisDefaults.AddVariable(AxisKey.X, xVariable);
            axisDefaults.AddVariable(AxisKey.Y1, yVariable);
            (MainApp.App as IDocViewApp)?.AddGraphView(AnalysisDocument, new List<Guid> { zone.Id }, axisDefaults);

            if (!(AnalysisDocument.PhysicalViews.LastOrDefault() is IAnalyseableView view))
                return;
            var variables = new AnalysisVariables(AnalysisAxesType.ScatterAnalysisDefault);
            variables[0] = xVariable;
            variables[1] = yVariable;
            var onset = new Onset2Model();
            onset.SetInputData(null, zone, null, null, variables);
            double middle = (minTemp + maxTemp) / 2;
            onset.LimitParameters[0].Value = minTemp;
            onset.LimitParameters[1].Value = middle;
            onset.LimitParameters[2].Value = middle;
            onset.LimitParameters[3].Value = maxTemp;

            IAnalysisModel appliedModel = view.CreateAndInitializeAnalysis(onset);
            view.UseUIThreadForNextAnalysis = true;
            view.AcceptAnalysis();
            if (AppliedPressed)
                appliedModel.EditingDisabled = true;
            else
                view.ExecuteCommand(CmdNames.AnalysisEdit, null);
            appliedModel.StateChanged += OnCalibrationAnalysisChng;
        }

        public virtual void Dispose()
        {
        }
    }
}
