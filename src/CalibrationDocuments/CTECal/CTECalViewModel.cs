/*
 * Drives the CTE (or MTMA) calibration review screen. The constructor picks the Mercury instrument
 * and looks for the CTE calibration summary, falling back to the mechanical modulated alpha one.
 * It then subscribes to that summary and to each input run and computes the averaged run list. A
 * property change on a run rebuilds that average, while a summary change only recomputes
 * HasCTECal. SelectedAnalysis and graph analysis edits rewrite runs while _skipUpdatingAverage is
 * set, so the average is rebuilt once at the end. CanApply and PushCalibration read HasCTECal and
 * the averaged list, and Dispose removes every subscription made here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Globalization;
using Prism.Commands;
using CalroVex.CommonComponents.Analysis;
using CalroVex.CommonComponents.ResultsHandler;
using CalroVex.InstrumentSupport;
using CalroVex.InstrumentTriosTma.CalibrationSummaryTma;
using CalroVex.InstrumentTriosTma.CalibrationTransforms;
using CalroVex.Mercury.GeneralUI.CalibrationAnalysisUI;
using CalroVex.MercuryCommonCalibrationService;
using CalroVex.ThermalCommon.Calibration;
using CalroVex.Utils;
using CalroVex.ThermalResources;
using System.Windows;
using CalroVex.MercuryDeviceSupport;
using CalroVex.AppCommonContainer;
using CalroVex.CommonComponents.ResultsHandler.InstrumentGeneral;
using CalroVex.CommonComponents.Variables;
using CalroVex.InstrumentMercuryTma;
using CalroVex.InstrumentTriosTma;
using CalroVex.Mercury.General;
using CalroVex.ThermalCommon;
using CalroVex.CommonComponents.Analysis.Models.TMA;
using CalroVex.ThermalResources.Properties;

namespace CalroVex.Mercury.TMAUI.CalibrationDocuments.CTECal
{
    /// <summary>
    /// A ViewModel for the CTE calibration data chart
    /// </summary>
    public class CTECalViewModel : CalibrationAnalysisBaseViewModel, ICTECalViewModel
    {
        private Boolean _showSummary = true;
        /// <summary>
        /// While true, UpdateAverage returns without work; it is set around batches of run edits so
        /// the property-change events they raise do not rebuild the average once per change.
        /// </summary>
        private Boolean _skipUpdatingAverage;
        private ITmaCTECalData _CTECalSummary;
        private IMercuryInstrument _instrumentService;
        /// <summary>
        /// Every input run of the summary, in summary order; the constructor subscribes to each
        /// one.
        /// </summary>
        private List<CTECalAnalysis> _allInputFilesList;
        /// <summary>
        /// Holds the result of FillResponseWithAverageApplied; CanApply checks its CTEConstant
        /// values and SelectededStandardName reads its first entry.
        /// </summary>
        private List<CTECalAnalysis> _selectedInputFilesCTEAverageList;
        private Boolean _hasCTECal;
        private Dictionary<CTEAnalysisModelSelection, string> _analysisTypesToLocalizedDictionary;
        private CTEAnalysisModelSelection _selectedAnalysis;
        /// <summary>
        /// Analyses created by ShowTMAAlphaExperiment, kept so Dispose can detach
        /// OnCalibrationAnalysisChng from each of them.
        /// </summary>
        private readonly List<IAnalysisModel> _graphAnalyses = new List<IAnalysisModel>();


        public CTECalViewModel(IAppDoc doc) : base(doc) 
        {
            Title = Resources.CTECalibration;
            // Maps each of the three analysis methods to its localized label.
            AnalysisTypesToLocalizedDictionary = new Dictionary<CTEAnalysisModelSelection, string>()
            {
                {CTEAnalysisModelSelection.AlphaAtOneTemperature, Resources.AlphaAtX},
                {CTEAnalysisModelSelection.AlphaBetweenTemperatures, Resources.AlphaX1ToX2},
                {CTEAnalysisModelSelection.LeastSquaresFitOfAlphaBetweenTemperatures, Resources.AlphaFitX1ToX2}
            };

            // Offline, the Mercury instrument comes from the results document's instrument.
            // Online, it comes from the connected TRIOS TMA. Any other case leaves
            // InstrumentService null.
            if (MainApp.App is IHasInstrument)
            {
                IInstrument instrument = (MainApp.App as IHasInstrument).Instrument;
                if (instrument.IsOnline == false)
                {
                    if (doc is IResultsDoc)
                    {
                        if ((doc as IResultsDoc).Instrument is TriosTmaInstrument tmaInstrument)
                        {
                            InstrumentService = tmaInstrument.TheMercuryInstrument;
                        }
                    }
                }
                else
                {
                    if (instrument.InstrumentType == InstrumentType.TRIOS_TMA)
                    {
                        if (instrument is TriosMercuryCommonInstrument triosTma)
                        {
                            InstrumentService = (triosTma.TheMercuryInstrument as MercuryTmaInstrument);
                        }
                    }
                }
            }

            // A CTE calibration takes precedence, and the mechanical modulated alpha summary is
            // searched only when no CTE one exists.
            ICalibrationSummaryBase cal = CalibrationSummaries.Find(x => x.InstrumentResponse.CalibrationType == CalibrationTypes.CTE);
            if(cal == null)
            {
                cal = CalibrationSummaries.Find(x => x.InstrumentResponse.CalibrationType == CalibrationTypes.MechanicalModulatedAlpha);
            }
            // The setter also picks the title from the calibration type. The statements that
            // follow require one of the two summaries to exist as ITmaCTECalData with at least one
            // input run.
            CTECalSummary = cal as ITmaCTECalData;


            // The method shown for the whole calibration is taken from the first applied run, or
            // from the first run when none is applied.
            _selectedAnalysis = (CTECalSummary.CTEInputAnalysis.FirstOrDefault(x => x.ApplyCTEConstant) ?? CTECalSummary.CTEInputAnalysis.First()).Standard.AnalysisSelection;

            // Summary-level changes only refresh HasCTECal.
            CTECalSummary.PropertyChanged += CTECalSummary_PropertyChanged;
            List<CTECalAnalysis> list = new List<CTECalAnalysis>();
            // Each run gets a handler, so any property change on it rebuilds the averaged list.
            foreach (CTECalAnalysis file in CTECalSummary.CTEInputAnalysis)
            {
                file.PropertyChanged += File_PropertyChanged;
                list.Add(file);
            }
            AllInputFilesList = list;
            // AllInputFilesList must be assigned before UpdateHasFlags, which reads it.
            UpdateAverage();
            UpdateHasFlags();
            // A pending automatic action runs once and is then cleared so it does not repeat.
            if (AnalysisMode != AutoCalAction.None)
            {
                DoAutoCal(AnalysisMode);
                AnalysisMode = AutoCalAction.None;
            }
        }

        private void CTECalSummary_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateHasFlags();
        }

        /// <summary>
        /// Returns early inside UpdateAverage while a batch edit has _skipUpdatingAverage set.
        /// </summary>
        private void File_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateAverage();
        }

        #region ICTECalViewModel Implementation

        /// <summary>
        /// Setting the summary also sets Title: MTMA calibrations get the MTMA title and any other
        /// type gets the plain CTE title. A null summary or response leaves Title unchanged. IsMTMA
        /// is raised here because it is derived from this value.
        /// </summary>
        public ITmaCTECalData CTECalSummary 
        {
            get { return _CTECalSummary; }
            set
            {
                _CTECalSummary = value;

                if (value != null && value.InstrumentResponse != null)
                {
                    if (CTECalSummary.InstrumentResponse.CalibrationType == CalibrationTypes.MechanicalModulatedAlpha)
                    {
                        Title = Resources.MTMACTECalibration;
                    }
                    else
                    {
                        Title = Resources.CTECalibration;
                    }
                }

                RaisePropertyChanged("CTECalSummary");
                RaisePropertyChanged("IsMTMA");
            }
        }
        public bool ShowSummary
        {
            get { return _showSummary; }

            set
            {
                _showSummary = value;
                RaisePropertyChanged("ShowSummary");
            }
        }
        public IMercuryInstrument InstrumentService
        {
            get => _instrumentService;

            set
            {
                _instrumentService = value;
                RaisePropertyChanged("InstrumentService");
            }
        }

        public List<CTECalAnalysis> AllInputFilesList { get => _allInputFilesList;
            set
            {
                _allInputFilesList = value;
                RaisePropertyChanged("AllInputFilesList");
            } }

        /// <summary>
        /// Setting the list also raises SelectededStandardName, which is computed from the list's
        /// first entry.
        /// </summary>
        public List<CTECalAnalysis> SelectedInputFilesCTEAverageList { get => _selectedInputFilesCTEAverageList;
            set
            {
                _selectedInputFilesCTEAverageList = value;
                RaisePropertyChanged("SelectedInputFilesCTEAverageList");
                RaisePropertyChanged("SelectededStandardName");
            } }

        /// <summary>
        /// Fills the shared temperature calibration template from the summary fields. The heating
        /// rate is formatted in the current culture and followed by a space and the per-minute unit
        /// string, and the table placeholder is emptied.
        /// </summary>
        public override string PrintString => Resources.TemperatureCalTemplate.Replace("<NAME>", CTECalSummary.Name).Replace("<DESC>", CTECalSummary.Description)
                .Replace("<SERIAL>", CTECalSummary.InstrumentSerial)
                .Replace("<HRATE>", CTECalSummary.HeatingRate.ToString(CultureInfo.CurrentCulture) + " " + Resources.StringDegreeCperMin)
                .Replace("<PGAS>", LocalizedEnums.GasSourceTypeToUserString(CTECalSummary.GasType)).Replace("<TABLE>", "");

        public bool HasCTECal { 
            get => _hasCTECal;
            set
            {
                _hasCTECal = value;
                RaisePropertyChanged("HasCTECal");
            } }
 
        public Dictionary<CTEAnalysisModelSelection, string> AnalysisTypesToLocalizedDictionary { get => _analysisTypesToLocalizedDictionary; set
            {
                _analysisTypesToLocalizedDictionary = value;
                RaisePropertyChanged("AnalysisTypesToLocalizedDictionary");
            } }
        /// <summary>
        /// Changing the method writes it into every run's standard, then regenerates that run's CTE
        /// point from its result zone and then its constant. The skip flag holds off the per-run
        /// average rebuilds these writes would trigger, and a single UpdateAverage follows the
        /// loop.
        /// </summary>
        public CTEAnalysisModelSelection SelectedAnalysis { get => _selectedAnalysis;
            set
            {
                _selectedAnalysis = value;
                RaisePropertyChanged("SelectedAnalysis");
                _skipUpdatingAverage = true;
                foreach (CTECalAnalysis input in AllInputFilesList)
                {
                    input.Standard.AnalysisSelection = _selectedAnalysis;
                    TMACteAnalysisHelper.GenerateTmaCtePoint(input, AnalysisDocument.Results.GetZoneFromProcedureId(input.ResultFileProcedureGuid));
                    TMACteAnalysisHelper.GenerateCteConstant(input);
                }
                _skipUpdatingAverage = false;
                UpdateAverage();
            }
        }
        /// <summary>
        /// A null or empty averaged list yields the Unknown resource; otherwise the first run's
        /// standard name stands for the whole list.
        /// </summary>
        public string SelectededStandardName => SelectedInputFilesCTEAverageList != null && SelectedInputFilesCTEAverageList.Count != 0 ? SelectedInputFilesCTEAverageList.First().Standard.UserName : Resources.Unknown;
        /// <summary>
        /// Reads through CTECalSummary, so it requires a summary that has an instrument response.
        /// </summary>
        public Boolean IsMTMA { get => CTECalSummary.InstrumentResponse.CalibrationType == CalibrationTypes.MechanicalModulatedAlpha; }

        /// <summary>
        /// Rebuilds SelectedInputFilesCTEAverageList from the summary unless a batch edit has set
        /// _skipUpdatingAverage. The setter then notifies both the list and the standard name.
        /// </summary>
        private void UpdateAverage()
        {
            if (_skipUpdatingAverage == true)
            { return; }
            if (InstrumentService != null && InstrumentService.IsConnected && InstrumentService is MercuryTmaInstrument)
            {
                SelectedInputFilesCTEAverageList = CTECalSummary.FillResponseWithAverageApplied();
            }
            else
            {
                SelectedInputFilesCTEAverageList = CTECalSummary.FillResponseWithAverageApplied();
            }
        }

        /// <summary>
        /// True when at least one run applies its CTE constant; with no runs it is false.
        /// </summary>
        private void UpdateHasFlags()
        {
            HasCTECal = AllInputFilesList.Any(x => x.ApplyCTEConstant);
        }
        #endregion

        /// <summary>
        /// When no run is applied, the first CTE summary is removed from CalibrationSummaries
        /// before the base push, so the base works on a list without that entry.
        /// </summary>
        public override bool PushCalibration()
        {
            if (HasCTECal == false)
            {
                if (CalibrationSummaries.Any(x => x.InstrumentResponse.CalibrationType == CalibrationTypes.CTE))
                {
                    CalibrationSummaries.Remove(CalibrationSummaries.First(x => x.InstrumentResponse.CalibrationType == CalibrationTypes.CTE));
                }
            }

            return base.PushCalibration(); 
        }

        /// <summary>
        /// Combines base validation with two local checks. If no run is applied, the result is
        /// NoData and the no-data text is appended to any base reason, so a base reason "X" becomes
        /// "X " followed by that text. If any CTEConstant in the averaged list is not finite,
        /// BadAnalysis overrides everything, HasBadValues is set and false is returned at once.
        /// Otherwise HasBadValues is cleared and the combined result is returned.
        /// </summary>
        public override bool CanApply(out MercuryTransformationErrors error, out string reason)
        {
            bool retval = base.CanApply(out error, out reason);

            if (HasCTECal == false)
            {
                error = MercuryTransformationErrors.NoData;
                reason = retval ? Resources.CalibrationNoData : $"{reason} {Resources.CalibrationNoData}";
                retval = false;
            }

            // NaN or an infinity of either sign counts as a bad value.
            if(SelectedInputFilesCTEAverageList.Select(item => item.CTEConstant)
                .Any(doubleValue => double.IsNaN(doubleValue) || double.IsInfinity(doubleValue) || double.IsNegativeInfinity(doubleValue) ||
                                    double.IsPositiveInfinity(doubleValue)))
            {
                error = MercuryTransformationErrors.BadAnalysis;
                reason = Resources.BadAnalysis;
                HasBadValues = true;
                return false;
            }

            HasBadValues = false;
            return retval;
        }

        /// <summary>
        /// Opens a graph for the clicked run only when the argument is a run and the document's
        /// instrument is a TRIOS TMA wrapping a Mercury TMA; otherwise it does nothing.
        /// </summary>
        protected override void OnGoToCommand(object arg)
        {
            if (arg is CTECalAnalysis == false)
            {
                return;
            }

            CTECalAnalysis item = arg as CTECalAnalysis;

            TriosTmaInstrument instrument = (AnalysisDocument.Instrument as TriosTmaInstrument);
            if (instrument == null)
            {
                return;
            }

            if ((instrument.TheMercuryInstrument is MercuryTmaInstrument) == false)
            {
                return;
            }

            // The y variable defaults to calibrated normalized dimension change. It switches to
            // the uncalibrated variable when the zone carries uncalibrated or without-CTE length
            // data. For MTMA runs the reversing modulated uncalibrated variable wins over both.
            Guid xVariable = VariableConstants.Temperature;
            Guid highRes = ThermalVariableConstants.NormalizedDimensionChange;
            ResultsZone zone = AnalysisDocument.Results.GetZoneFromProcedureId(item.ResultFileProcedureGuid);
            if ((zone.Matrix.ContainsVariable(ThermalVariableConstants.IdFepDeltaLengthAvg_um_without_CTE) ||
                 zone.Matrix.ContainsVariable(ThermalVariableConstants.NormalizedDimensionChangeUncalibrated))) 
            { highRes = ThermalVariableConstants.NormalizedDimensionChangeUncalibrated; }
            if (arg is MTMACTECalAnalysis)
            {
                highRes = ThermalVariableConstants.NormalizedReversingModulatedDimensionChangeUncalibrated;
            }
            ShowTMAAlphaExperiment( xVariable, highRes, item.ResultFileProcedureGuid, item);
        }

         /// <summary>
         /// Adds a temperature-versus-y graph of the run's zone. It then creates an analysis of the
         /// selected method on the new view, seeded with the run's stored limits: one limit for the
         /// single-temperature model, lower and upper limits for the others.
         /// </summary>
         protected void ShowTMAAlphaExperiment(Guid xVariable, Guid yVariable, Guid fileProcedureId, CTECalAnalysis analysis)
        {
            if (AnalysisDocument != null)
            {
                if (AnalysisDocument != null)
                {
                    var rzone = AnalysisDocument.Results.GetZoneFromProcedureId(fileProcedureId);

                    GraphAxisDefaultsCollection axisDefaults = new GraphAxisDefaultsCollection();
                    axisDefaults.AddVariable(AxisKey.X, xVariable);
                    axisDefaults.AddVariable(AxisKey.Y1, yVariable);

                    var docViewApp = MainApp.App as IDocViewApp;
                    if (docViewApp != null)
                    {
                        docViewApp.AddGraphView(AnalysisDocument, new List<Guid>() { rzone.Id }, axisDefaults);
                    }

                    // Relies on the graph just added being the last physical view of the document.
                    var av = AnalysisDocument.PhysicalViews.Last() as IAnalyseableView;
                    if (av != null)
                    {
                        var aav = new AnalysisVariables(AnalysisAxesType.ScatterAnalysisDefault);
                        aav[0] = xVariable;
                        aav[1] = yVariable;

                        AnalysisModel am = TMACteAnalysisHelper.CreateAnalysisModel(SelectedAnalysis);
                        if (am != null)
                        {
                            am.SetInputData(null, rzone, null, null, aav);
                            AnalysisStep step = am.Step;
                            if (step != null)
                            {
                                if (am is AlphaX1Model)
                                {
                                    step.LimitParameters[0].Value = analysis.SingleAnalysisLimit;
                                }
                                else
                                {
                                    step.LimitParameters[0].Value = analysis.LowerAnalysisLimit;
                                    step.LimitParameters[1].Value = analysis.UpperAnalysisLimit;
                                }
                            }
                        }

                        IAnalysisModel appliedModel = av.CreateAndInitializeAnalysis(am);

                        // After an apply the new analysis is locked against editing; before it,
                        // the view enters analysis edit mode so the limits can be moved.
                        av.UseUIThreadForNextAnalysis = true;
                        av.AcceptAnalysis();

                        if (AppliedPressed)
                        {
                            appliedModel.EditingDisabled = true;
                        }
                        else
                        {
                            av.ExecuteCommand(CmdNames.AnalysisEdit, null);
                        }

                        if (appliedModel != null)
                        {
                            // Later edits to this analysis flow back into the run through
                            // OnCalibrationAnalysisChng.
                            appliedModel.StateChanged += OnCalibrationAnalysisChng;
                            _graphAnalyses.Add(appliedModel);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Maps the changed analysis back to its run through the input zone's procedure step id.
        /// Only the valid state of one of the three known models copies limits back. MTMA runs then
        /// recompute their CTE point from the zone, and other runs take the model's first output as
        /// MeasuredCTE. The constant is regenerated in every case, and the average is rebuilt once
        /// after the skip flag is cleared.
        /// </summary>
        protected override void OnCalibrationAnalysisChng(object sender, AnalysisModelStateChangedEventArgs e)
        {
            ResultsZone inputZone =
                ((IResultsDocEx) AnalysisDocument).GetZone(e.Model.InputZoneId);
            // The code below requires a run whose procedure guid matches the zone.
            CTECalAnalysis data = AllInputFilesList.Find(x => x.ResultFileProcedureGuid == inputZone.ProcedureStepId);


            _skipUpdatingAverage = true;

            if (e.Model is AlphaX1Model && e.Model.State == AnalysisStepState.Valid)
            {
                // Limits are stored as float, so the model values are narrowed here.
                data.SingleAnalysisLimit = (float)e.Model.LimitParameters[0].Value;
                if (data is MTMACTECalAnalysis)
                {
                    TMACteAnalysisHelper.GenerateTmaCtePoint(data, inputZone);
                }
                else
                {
                    data.MeasuredCTE = e.Model.Step.OutputParameters[0].Value;
                }
            }
            else if (e.Model is AlphaX1ToX2Model && e.Model.State == AnalysisStepState.Valid)
            {
                data.LowerAnalysisLimit = (float)e.Model.LimitParameters[0].Value;
                data.UpperAnalysisLimit = (float)e.Model.LimitParameters[1].Value;

                if (data is MTMACTECalAnalysis)
                {
                    TMACteAnalysisHelper.GenerateTmaCtePoint(data, inputZone);
                }
                else
                {
                    data.MeasuredCTE = e.Model.Step.OutputParameters[0].Value;
                }
            }
            else if (e.Model is AlphaFitX1ToX2Model && e.Model.State == AnalysisStepState.Valid)
            { 
                data.LowerAnalysisLimit = (float)e.Model.LimitParameters[0].Value;
                data.UpperAnalysisLimit = (float)e.Model.LimitParameters[1].Value;

                if (data is MTMACTECalAnalysis)
                {
                    TMACteAnalysisHelper.GenerateTmaCtePoint(data, inputZone);
                }
                else
                {
                    data.MeasuredCTE = e.Model.Step.OutputParameters[0].Value;
                }
            }

            TMACteAnalysisHelper.GenerateCteConstant(data);
            _skipUpdatingAverage = false;
            UpdateAverage();
        }

        /// <summary>
        /// Detaches from the same summary and runs subscribed in the constructor and from every
        /// graph analysis, then lets the base class clean up.
        /// </summary>
        public override void Dispose()
        {
            if (CTECalSummary != null)
            {
                CTECalSummary.PropertyChanged -= CTECalSummary_PropertyChanged;
                foreach (CTECalAnalysis file in CTECalSummary.CTEInputAnalysis)
                {
                    file.PropertyChanged -= File_PropertyChanged;
                }
            }
            _graphAnalyses.ForEach(model => model.StateChanged -= OnCalibrationAnalysisChng);
            base.Dispose();
        }
    }

}
