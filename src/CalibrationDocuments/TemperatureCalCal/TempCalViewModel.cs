/*
 * Backs the temperature calibration view. The constructor resolves an instrument service when it
 * can and takes the temperature calibration summary from the shared summaries. It then flattens
 * that summary's per-standard analyses into one list and subscribes to each analysis and to the
 * summary. A change to an analysis rebuilds the averaged list, and a change to the summary
 * recomputes HasTempCal; CanApply and PushCalibration rely on both. When an onset analysis
 * completes, OnCalibrationAnalysisChng writes the measured temperature into the matching analysis
 * and stores the onset limits in a zone comment, which OnGoToCommand later parses to reopen the
 * experiment. Dispose detaches the handlers the constructor attached.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using CalroVex.InstrumentTriosTma;
using CalibrationSummaryTma = CalroVex.InstrumentTriosTma.CalibrationSummaryTma;

namespace CalroVex.Mercury.TMAUI.CalibrationDocuments.TemperatureCalCal
{    
    public class TempCalViewModel : GeneralUI.CalibrationAnalysisUI.CalibrationAnalysisBaseViewModel, ITempCalViewModel
    {
        /// <summary>
        /// The summary is taken from CalibrationSummaries in the constructor, and the constructor
        /// attaches a PropertyChanged handler to it that Dispose removes.
        /// </summary>
        private CalibrationSummaryTma.ITmaTempCalData _tempCalSummary;
        /// <summary>
        /// Stays null when neither the offline nor the online branch of the constructor can resolve
        /// a service; UpdateAverage and OnCalibrationAnalysisChng test for null before using it.
        /// </summary>
        private InstrumentSupport.IMercuryInstrument _instrumentService;
        /// <summary>
        /// Flat list of every analysis across all standards, built once in the constructor and
        /// searched by procedure guid when an onset completes.
        /// </summary>
        private List<CalibrationSummaryTma.TMATempCalAnalysis> _allInputFilesList;
        private List<CalibrationSummaryTma.TMATempCalAnalysis> _selectedInputFilesTempAverageList;
        private List<CalibrationSummaryTma.TMATempCalAnalysis> _selectedInputFilesKCellAverageList;
        /// <summary>
        /// Cached result of UpdateHasFlags, true when at least one analysis has its offset applied.
        /// </summary>
        private bool _hasTempCal;
        private bool _showSummary = true;

        /// <summary>
        /// Order matters here: the summary must be assigned and AllInputFilesList filled before
        /// UpdateAverage and UpdateHasFlags run, because both read that data.
        /// </summary>
        public TempCalViewModel(Utils.IAppDoc doc)
            : base(doc)
        {
            Title = ThermalResources.Properties.Resources.TemperatureCalibration;

            // Determine if instrument is online
            if (Utils.MainApp.App is CommonComponents.ResultsHandler.InstrumentGeneral.IHasInstrument app)
            {
                var instrument = app.Instrument;
                // While offline, the service comes from the results document's own instrument, and
                // only when that instrument is a TriosTmaInstrument.
                if (!instrument.IsOnline)
                {
                    if (doc is CommonComponents.ResultsHandler.IResultsDoc resultsDoc && resultsDoc.Instrument is TriosTmaInstrument tmaInstrument)
                        InstrumentService = tmaInstrument.TheMercuryInstrument;
                }
                else
                {
                    // When online, the service is taken from the connected TRIOS TMA.
                    if (instrument.InstrumentType == CommonComponents.ResultsHandler.InstrumentGeneral.InstrumentType.TRIOS_TMA)
                    {
                        // The as cast leaves InstrumentService null when the connected
                        // instrument's service is not the TMA instrument class.
                        if (instrument is General.TriosMercuryCommonInstrument triosInstrument)
                            InstrumentService = triosInstrument.TheMercuryInstrument as InstrumentMercuryTma.MercuryTmaInstrument;
                    }
                }
            }

            // First throws when no summary has the TMA temperature calibration type, and the cast
            // throws when that summary does not implement ITmaTempCalData, so the document must
            // carry one.
            TempCalSummary = (CalibrationSummaryTma.ITmaTempCalData)CalibrationSummaries.First(x => x.InstrumentResponse.CalibrationType == InstrumentSupport.CalibrationTypes.TMATemperature);
            TempCalSummary.PropertyChanged += TempCalSummary_PropertyChanged;

            var list = new List<CalibrationSummaryTma.TMATempCalAnalysis>();
            foreach (var x in TempCalSummary.TemperatureInputAnalysis.Keys)
            {
                // Create a List of TMATempCalAnalysis values as an list of lists isn't really supported for indixing in logic flow
                foreach (var item in TempCalSummary.TemperatureInputAnalysis[x])
                {
                    // Each analysis is subscribed so that any edit to it rebuilds the averaged
                    // list; Dispose walks the same dictionary to unsubscribe.
                    item.PropertyChanged += File_PropertyChanged;
                    list.Add(item);
                }
            }
            AllInputFilesList = list;

             // Run once up front so the averaged list and HasTempCal are set before the view binds
             // to them.
             UpdateAverage();
            UpdateHasFlags();

            if (AnalysisMode == ThermalCommon.Calibration.AutoCalAction.None)
                return;

            DoAutoCal(AnalysisMode);
            // Reset after the automatic calibration runs so it does not run again.
            AnalysisMode = ThermalCommon.Calibration.AutoCalAction.None;
        }

        /// <summary> Triggered when any of the temp summary input properties have been changed </summary>
        private void File_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Reacts to every property name without filtering, so each change rebuilds the whole
            // averaged list.
            UpdateAverage();
        }

        /// <summary> Triggered when apply temp offset on the summary has been changed </summary>
        private void TempCalSummary_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Any summary property change recomputes the flag, although the flag itself reads only
            // the analyses' ApplyTempOffset values.
            UpdateHasFlags();
        }

        #region Properties

        public CalibrationSummaryTma.ITmaTempCalData TempCalSummary
        {
            get { return _tempCalSummary; }
            set
            {
                _tempCalSummary = value;
                RaisePropertyChanged(nameof(TempCalSummary));
            }
        }

        public bool ShowSummary
        {
            get { return _showSummary; }
            set
            {
                _showSummary = value;
                // The flags are recomputed before the change notification is raised, so listeners
                // see an up-to-date HasTempCal.
                UpdateHasFlags();
                RaisePropertyChanged(nameof(ShowSummary));
            }
        }

        public InstrumentSupport.IMercuryInstrument InstrumentService
        {
            get { return _instrumentService; }
            set
            {
                _instrumentService = value;
                RaisePropertyChanged(nameof(InstrumentService));
            }
        }

        public List<CalibrationSummaryTma.TMATempCalAnalysis> AllInputFilesList
        {
            get { return _allInputFilesList; }
            set { _allInputFilesList = value; RaisePropertyChanged(nameof(AllInputFilesList)); }
        }

        public List<CalibrationSummaryTma.TMATempCalAnalysis> SelectedInputFilesTempAverageList
        {
            get { return _selectedInputFilesTempAverageList; }
            set { _selectedInputFilesTempAverageList = value; RaisePropertyChanged(nameof(SelectedInputFilesTempAverageList)); }
        }

        public List<CalibrationSummaryTma.TMATempCalAnalysis> SelectedInputFilesKCellAverageList
        {
            get { return _selectedInputFilesKCellAverageList; }
            set
            {
                _selectedInputFilesKCellAverageList = value; RaisePropertyChanged(nameof(SelectedInputFilesKCellAverageList));
            }
        }

        public Prism.Commands.DelegateCommand<object> ShowSummaryCommand { get; set; }

        public Prism.Commands.DelegateCommand<object> ShowDetailsCommand { get; set; }

        /// <summary>
        /// The template is filled each time the property is read, and the table is rebuilt on every
        /// read. The heating rate uses the current culture, followed by the degrees-per-minute unit
        /// text.
        /// </summary>
        public override string PrintString => ThermalResources.Properties.Resources.TemperatureCalTemplate
            .Replace("<NAME>", TempCalSummary.Name)
            .Replace("<DESC>", TempCalSummary.Description)
            .Replace("<SERIAL>", TempCalSummary.InstrumentSerial)
            .Replace("<HRATE>", $"{TempCalSummary.HeatingRate.ToString(System.Globalization.CultureInfo.CurrentCulture)} {ThermalResources.Properties.Resources.StringDegreeCperMin}")
            .Replace("<PGAS>", InstrumentSupport.LocalizedEnums.GasSourceTypeToUserString(TempCalSummary.GasType))
            .Replace("<TABLE>", GetTempTableToString());

        private string GetTempTableToString()
        {
            var sb = new StringBuilder();
            // Rows are numbered continuously across all standards. For example, two standards with
            // two analyses and one analysis give rows 1, 2 and 3.
            var counter = 1;
            foreach (var standardAnalyses in TempCalSummary.TemperatureInputAnalysis)
            {
                foreach (var analysis in standardAnalyses.Value)
                {
                    sb.AppendLine(string.Format(ThermalResources.Properties.Resources.TableRowDescriptorForPrint, counter++));
                    sb.Append(ThermalResources.Properties.Resources.Standard).Append(" : ").AppendLine(analysis.Standard.UserName);
                    sb.Append(ThermalResources.Properties.Resources.CurieTempRef).Append(" : ").AppendLine(analysis.Standard.UserTemperature.ToString(System.Globalization.CultureInfo.CurrentCulture));
                    sb.Append(ThermalResources.Properties.Resources.CurieTempMeas).Append(" : ").AppendLine(analysis.TempMeasured.ToString(System.Globalization.CultureInfo.CurrentCulture));
                    // The offset is the reference temperature minus the measured one. For example,
                    // a reference of 358.0 and a measured value of 356.5 print as 1.5.
                    sb.Append(ThermalResources.Properties.Resources.Offset).Append(" : ").AppendLine((analysis.Standard.UserTemperature - analysis.TempMeasured).ToString(System.Globalization.CultureInfo.CurrentCulture));
                    sb.Append(ThermalResources.Properties.Resources.ApplyOffset).Append(" : ").AppendLine(analysis.ApplyTempOffset.ToString());
                }
            }
            return sb.ToString();
        }

        public bool HasTempCal
        {
            get { return _hasTempCal; }
            set
            {
                _hasTempCal = value;
                RaisePropertyChanged(nameof(HasTempCal));
            }
        }
        #endregion

        /// <summary> Updates the temperature average list for display </summary>
        private void UpdateAverage()
        {
            // In both paths the list is replaced through the property setter, so bound views
            // receive a change notification.
            if (InstrumentService != null && InstrumentService.IsConnected && InstrumentService is InstrumentMercuryTma.MercuryTmaInstrument)
            {
                SelectedInputFilesTempAverageList = TempCalSummary.FillResponseWithAverageApplied();
                return;
            }

            SelectedInputFilesTempAverageList = TempCalSummary.FillResponseWithAverageApplied();
        }

        private void UpdateHasFlags()
        {
            // False for an empty list, and true as soon as one analysis has ApplyTempOffset set.
            HasTempCal = AllInputFilesList.Any(x => x.ApplyTempOffset);
        }

        /// <summary>
        /// When no offset is applied, the temperature summary is removed before the base push so it
        /// is not sent with the other calibrations; only the first matching summary is removed.
        /// </summary>
        public override bool PushCalibration()
        {
            if (!HasTempCal)
            {
                //remove temp calibration as no coefficients will be applied to cal.
                if (CalibrationSummaries.Any(x => x.InstrumentResponse.CalibrationType == InstrumentSupport.CalibrationTypes.TMATemperature))
                    CalibrationSummaries.Remove(CalibrationSummaries.First(x => x.InstrumentResponse.CalibrationType == InstrumentSupport.CalibrationTypes.TMATemperature));
            }
            return base.PushCalibration();
        }

        public override bool CanApply(out GeneralUI.CalibrationAnalysisUI.MercuryTransformationErrors error, out string reason)
        {
            // The base result, error and reason are kept unless one of the checks below overrides
            // them.
            var val = base.CanApply(out error, out reason);

            //No Cal Activated - Should not be able to Apply
            if (!HasTempCal)
            {
                error = GeneralUI.CalibrationAnalysisUI.MercuryTransformationErrors.NoCalRun;
                // A passing base check has its reason replaced, while a failing one has this text
                // appended after a space.
                reason = val ? ThermalResources.Properties.Resources.CalibrationNoData : reason + " " + ThermalResources.Properties.Resources.CalibrationNoData;
                val = false;
            }

            //Analysis Measures Nans - For Previously Failed Analysis Prevent Applying
            if (SelectedInputFilesTempAverageList.Select(item => item.TempMeasured).Any(floatValue => float.IsNaN(floatValue) || float.IsInfinity(floatValue) || float.IsNegativeInfinity(floatValue) || float.IsPositiveInfinity(floatValue)))
            {
                error = GeneralUI.CalibrationAnalysisUI.MercuryTransformationErrors.BadAnalysis;
                reason = ThermalResources.Properties.Resources.BadAnalysis;
                HasBadValues = true;
                return false;
            }

            // Cleared only after all measured values have been found finite.
            HasBadValues = false;
            return val;
        }

        protected override void OnGoToCommand(object arg)
        {
            // Arguments other than a temperature analysis are ignored.
            if (!(arg is CalibrationSummaryTma.TMATempCalAnalysis))
                return;

            CalibrationSummaryTma.TMATempCalAnalysis tempCalAnalysis = arg as CalibrationSummaryTma.TMATempCalAnalysis;
            var inst = (AnalysisDocument as CommonComponents.ResultsHandler.InstrumentGeneral.IHasInstrument).Instrument as TriosTmaInstrument;
            // Leaves without action unless the document's instrument is a TriosTmaInstrument whose
            // service is the TMA instrument class.
            if (inst == null)
                return;

            if (!(inst.TheMercuryInstrument is InstrumentMercuryTma.MercuryTmaInstrument))
                return;

            // The zone is found through the analysis's result file procedure guid, the same key
            // OnCalibrationAnalysisChng uses.
            var zone = (AnalysisDocument as CommonComponents.ResultsHandler.IResults).Results.GetZoneFromProcedureId(tempCalAnalysis.ResultFileProcedureGuid);
            var verifyTempId = ThermalCommon.ThermalVariableConstants.IdFepSampleTemperatureUncal_C;
            var dimChangeId = ThermalCommon.ThermalVariableConstants.IdDimensionChange_um;
            // Expects a comment of the form "Temperature,min,max,..." as written in
            // OnCalibrationAnalysisChng. If the comment is missing, Find returns null and this
            // line throws. The limits are read in the invariant culture the writer uses.
            var commentsArray = zone.GetComments().Find(x => x.Contains("Temperature")).Split(',');
            // Fields 1 and 2 hold the lower and upper limits. For example, "Temperature,340,380,0"
            // gives a minimum of 340 and a maximum of 380.
            var minTemp = double.Parse(commentsArray[1], System.Globalization.CultureInfo.InvariantCulture);
            var maxTemp = double.Parse(commentsArray[2], System.Globalization.CultureInfo.InvariantCulture);
            ShowTGAOnsetExperiment(verifyTempId, dimChangeId, tempCalAnalysis.ResultFileProcedureGuid, minTemp, maxTemp);
        }

        /// <summary>
        /// Only an Onset2Model in the Complete state is handled; other models and states pass
        /// through unchanged.
        /// </summary>
        protected override void OnCalibrationAnalysisChng(object sender, CommonComponents.Analysis.AnalysisModelStateChangedEventArgs e)
        {
            // Stays 0 when no OnsetX parameter is present, and the measured temperature is then
            // set to 0.
            double onsetTemp = 0;
            int commentIndex;
            if (e.Model is CommonComponents.Analysis.Models.Onset2Model)
            {
                var onset = e.Model as CommonComponents.Analysis.Models.Onset2Model;

                if (onset != null && onset.State == CommonComponents.Analysis.AnalysisStepState.Complete)
                {
                    var zone = (AnalysisDocument as CommonComponents.ResultsHandler.IResultsDocEx).GetZone(onset.InputZoneId);
                    // The analysis is matched by the zone's procedure step id against each
                    // analysis's procedure guid.
                    var tempAnalysis = AllInputFilesList.Find(x => x.ResultFileProcedureGuid == zone.ProcedureStepId);
                    //Update temperature                    
                    foreach (var analysisParameter in onset.OutputParameters)
                    {
                        // When several OnsetX parameters are present, the last one wins.
                        if (analysisParameter.Scalar.Id == CommonComponents.Analysis.AnalysisScalarIds.OnsetX)
                            onsetTemp = analysisParameter.Value;                        
                    }
                    tempAnalysis.TempMeasured = System.Convert.ToSingle(onsetTemp);
                    commentIndex = zone.GetComments().FindIndex(x => x.Contains("Temperature"));
                    // Limit parameters 0 and 3 are written in the invariant culture as fields 1
                    // and 2, which OnGoToCommand reads back. For example, limits 340.5 and 380
                    // produce "Temperature,340.5,380,0".
                    zone.SetComment(commentIndex,
                        string.Format("{0},{1},{2},{3}",
                            "Temperature",
                            onset.LimitParameters[0].Value.ToString(System.Globalization.CultureInfo.InvariantCulture),
                            onset.LimitParameters[3].Value.ToString(System.Globalization.CultureInfo.InvariantCulture), "0"));

                    //Update Averages
                    UpdateAverage();
                    //Reset apply pressed when the instrument is online
                    if (InstrumentService != null && InstrumentService.IsConnected)
                        AppliedPressed = false;
                }
            }
        }

        /// <summary>
        /// The base is disposed first, then the handlers are detached by walking the summary's
        /// dictionary, which must still hold the items subscribed in the constructor.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();

            TempCalSummary.PropertyChanged -= TempCalSummary_PropertyChanged;
            foreach (var x in TempCalSummary.TemperatureInputAnalysis.Keys)
            {
                foreach (var item in TempCalSummary.TemperatureInputAnalysis[x])
                {
                    item.PropertyChanged -= File_PropertyChanged;
                }
            }
        }
    }
}
