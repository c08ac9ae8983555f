/*
 * Presents a saved TMA results file for review and lets the user adjust the analysis inputs, which
 * are initial length, CTE constant, dimension change offset and three sample sizes. It reads the
 * file's get records to recover the instrument's original values, and it keeps user-editable
 * copies of them in the results scalar pool. The constructor reads the procedure and the probe
 * type, seeds the offset scalars, and then calls UpdateSizes to cache the original sizes and wrap
 * the user size scalars. ScalarsAreOriginal loads the initial length and CTE caches lazily and
 * compares every user value with its original; OnResetSample relies on those caches to restore
 * them. Pool changes come back through ScalarChanged, which raises property notifications unless
 * ignoreScalarChanges is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using CalroVex.CommonComponents.ResultsHandler;
using CalroVex.CommonComponents.ResultsHandler.InstrumentGeneral;
using CalroVex.InstrumentMercury;
using CalroVex.InstrumentMercuryTypesTma;
using CalroVex.InstrumentMercuryTypesTma.Actions.Commands.CORTEX;
using CalroVex.InstrumentMercuryTypesTma.Actions.Commands.FEP;
using CalroVex.InstrumentMercuryTypesTma.Actions.Commands.FEP.CTECal;
using CalroVex.InstrumentMercuryTypesTma.Actions.Commands.FEP.StageMotorCal;
using CalroVex.InstrumentSupport;
using CalroVex.InstrumentTriosTma;
using CalroVex.Mercury.GeneralUI.ResultFiles;
using CalroVex.Mercury.General;
using CalroVex.MercuryDeviceSupport;
using CalroVex.PrismUtility;
using CalroVex.PublicInterfaces.Settings;
using CalroVex.TAResourcesXAML.SupportClasses.ScalarWrappers;
using CalroVex.ThermalCommon;
using CalroVex.ThermalResources.Properties;
using CalroVex.Utils;
using Resources = CalroVex.ThermalResources.Properties.Resources;

namespace CalroVex.Mercury.TmaUI.ResultsFile
{
    public class TmaResultsExperimentViewModel : ExperimentBaseViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// Assigned only in the constructor, and only when the deserialized procedure's setup
        /// section is a TMASetupSectionData; otherwise it stays null.
        /// </summary>
        private readonly TMASetupSectionData _procedureSetupSection;
        /// <summary>
        /// While true, ScalarChanged returns at once; OnResetSample sets it around a bulk rewrite
        /// of the user scalars.
        /// </summary>
        private bool ignoreScalarChanges;
        private bool _lengthUpdated;
        /// <summary>
        /// NaN means not yet loaded. ScalarsAreOriginal fills this field and _originalCteConstant
        /// on first use, and UpdateSizes fills the three size fields; each one stays NaN if its
        /// source can't be read.
        /// </summary>
        private double _initialLengthMeters = double.NaN;
        private double _originalCteConstant = double.NaN;
        private double _originalSize1 = double.NaN;
        private double _originalSize2 = double.NaN;
        private double _originalSize3 = double.NaN;
        private Dictionary<ProcedureParameterTypeEnum, string> _procedureParamTypesWithLocalized;
        private ProbeTypeEnum _probeType = ProbeTypeEnum.ProbeNone;

        /// <summary>
        /// Maps each of the three DimensionChangeOffsetEnum values to its localized label; the
        /// selected value itself lives in the UserDimensionChangeOffset scalar.
        /// </summary>
        public Dictionary<DimensionChangeOffsetEnum, string> DimensionChangeOffsetSelections { get; } = new Dictionary<DimensionChangeOffsetEnum, string>
        {
            {DimensionChangeOffsetEnum.None, Resources.None},
            {DimensionChangeOffsetEnum.SizeAt25C, Resources.SizeAt25C},
            {DimensionChangeOffsetEnum.Zero, Resources.Zero}
        };
        public TmaResultsExperimentViewModel(IAppDoc doc) : base(doc)
        {
            // Pull the procedure out of the data file
            List<MercuryGetRecord> getRecords = Results.Records.OfType<MercuryGetRecord>().ToList();
            // The first get record with this substatus is the one deserialized as the procedure;
            // if several exist, later ones are ignored.
            MercuryGetRecord getRecord =
                getRecords.FirstOrDefault(x => x.Substatus == 100663297u);
            if (getRecord == null)
            {
                MainAppNotify.NotifyNoDialogDebug(
                    "Procedure Get is missing in the data file in TmaResultsExperimentViewModel");
            }
            else
            {
                TMACmdGetProcedureAction procedure = new TMACmdGetProcedureAction();
                try
                {
                    // The first four bytes of the record data are left out before parsing. The out
                    // exception is discarded, so a failed parse only shows up here as a thrown
                    // exception or as a setup section that is not TMASetupSectionData below.
                    procedure.FromBinary(getRecord.Data.GetRange(4, getRecord.Data.Count() - 4),
                        Results.InstrumentProtocolVersion, out Exception ex);
                }
                catch
                {
                    MainAppNotify.NotifyNoDialogDebug(
                        "Failed to deserialize single sample procedure from get record in TmaResultsExperimentViewModel");
                }
                // If deserialization failed, SetupSection is not a TMASetupSectionData, so the
                // field stays null and only a debug message is logged.
                TMASetupSectionData tmaProcData = procedure.SetupSection as TMASetupSectionData;
                if (tmaProcData != null)
                {
                    _procedureSetupSection = tmaProcData;
                }
                else
                {
                    MainAppNotify.NotifyNoDialogDebug(
                        "Procedure Get setup section returned null for single sample in TmaResultsExperimentViewModel");
                }
            }

            // If there was a length delta added to the length, indicate it as if we changed it
            // to show the delta to both the user and the calculated data
            if (UserInitialLengthScalar != 0)
            {
                LengthUpdated = true;
            }

            // Defaults to ProbeNone when the file holds no record with this substatus, so
            // ProbeType is always assigned exactly once here.
            ProbeTypeEnum probeType = ProbeTypeEnum.ProbeNone;
            TmaCmdGetProbeTypeResponse probeTypeResponse = new TmaCmdGetProbeTypeResponse();
            getRecord = getRecords.FirstOrDefault(x => x.Substatus == 100671501u);
            if (getRecord != null)
            {
                // The parse result and the out exception are not checked, so ProbeType takes
                // whatever the response object holds after FromBinary.
                probeTypeResponse.FromBinary(getRecord.Data.GetRange(4, getRecord.Data.Count - 4), this.Results.InstrumentProtocolVersion, out Exception ex);
                probeType = probeTypeResponse.ProbeType;
            }
            ProbeType = probeType;
            // Runs only for files that don't yet carry an offset. Both the instrument offset and
            // the user offset get the same preferred value, so the offset comparison in
            // ScalarsAreOriginal starts out equal.
            if (!Results.ScalarPool.ContainsScalar(ThermalScalarIds.DimensionChangeOffset))
            {
                // Set the initial values from the system preferences
                DimensionChangeOffsetEnum userPreferredOffset =
                    (DimensionChangeOffsetEnum)MainApp.App.Prefs.GetUserSetting(
                        "DimensionChangeOffset", DimensionChangeOffsetEnum.None);

                // Writing through MainBucket creates the scalar, so on later loads of a saved file
                // the ContainsScalar check above skips this block.
                Results.ScalarPool.MainBucket[ThermalScalarIds.DimensionChangeOffset].SetValue((int)userPreferredOffset);
                Results.ScalarPool.MainBucket[ThermalScalarIds.UserDimensionChangeOffset].SetValue((int)userPreferredOffset);
                OnPropertyChanged("SelectedDimensionChangeOffset");
            }

            // The label for Length is the localized Strain text, not a Length string.
            ProcedureParamTypesWithLocalized = new Dictionary<ProcedureParameterTypeEnum, string>
            {
                { ProcedureParameterTypeEnum.None, Resources.None },
                { ProcedureParameterTypeEnum.Force, Resources.Force },
                {ProcedureParameterTypeEnum.Length, Resources.Strain},
                { ProcedureParameterTypeEnum.Stress, Resources.Stress}

            };

            ExtractAndSendShuttleCal = new StrongDelegateCommand<object>(OnExtractShuttle);

            // Runs last, after the procedure and offset setup, because it reads the size scalars
            // and procedure records from Results.
            UpdateSizes();
            
        }

        /// <summary>
        /// Caches the original sample sizes in _originalSize1..3 and seeds the user size scalars
        /// from them. A size already in the scalar pool wins over the procedure record. The method
        /// then wraps the user scalars in the UserSize1..3 properties.
        /// </summary>
        private void UpdateSizes()
        {
            // When SampleSize1mm is missing, this branch fills all three original sizes from the
            // procedure, so the size2 and size3 blocks below find them set and skip.
            if (double.IsNaN(_originalSize1))
            {
                if (Results.ScalarPool.ContainsScalar(ThermalScalarIds.SampleSize1mm))
                {
                    _originalSize1 = Results.ScalarPool.MainBucket[ThermalScalarIds.SampleSize1mm].GetDouble();
                }
                else
                {
                    //The Config may not have been updated. So look at the procedure.
                    TMACmdGetProcedureAction getProcedureAction = new TMACmdGetProcedureAction();
                    MercuryGetRecord item = Results.Records.OfType<MercuryGetRecord>()
                        .FirstOrDefault(x => x.Substatus == 100663297u);
                    // Protocol version 0 is passed here instead of the file's protocol version. A
                    // file without the record is logged as a failed read.
                    Exception ex = null;
                    if (item != null)
                        getProcedureAction.FromBinary(item.Data.GetRange(4, item.Data.Count() - 4),0, out ex);
                    if (item != null && ex == null)
                    {
                        TMASetupSectionData tmaProcData = getProcedureAction.SetupSection as TMASetupSectionData;
                        // All three sizes are copied and also written back as pool scalars, so
                        // later loads take the ContainsScalar path instead of parsing the record
                        // again.
                        _originalSize1 = tmaProcData.SampleSizeParam1;
                        _originalSize2 = tmaProcData.SampleSizeParam2;
                        _originalSize3 = tmaProcData.SampleSizeParam3;

                        Results.ScalarPool.MainBucket[ThermalScalarIds.SampleSize1mm].SetValue(_originalSize1);
                        Results.ScalarPool.MainBucket[ThermalScalarIds.SampleSize2mm].SetValue(_originalSize2);
                        Results.ScalarPool.MainBucket[ThermalScalarIds.SampleSize3mm].SetValue(_originalSize3);
                    }
                    else
                    {
                        MainAppNotify.NotifyNoDialogDebug("Failed to deserialize Get Procedure message from data file get records.Cannot initialize dimensions for signal calculation inside results matrix calculator");
                    }
                }
            }

            // get the user selected size2 info and store off the original size
            if (double.IsNaN(_originalSize2))
            {
                if (Results.ScalarPool.ContainsScalar(ThermalScalarIds.SampleSize2mm))
                {
                    _originalSize2 = Results.ScalarPool.MainBucket[ThermalScalarIds.SampleSize2mm].GetDouble();
                }
                else
                {
                    TMACmdGetProcedureAction getProcedureAction = new TMACmdGetProcedureAction();
                    MercuryGetRecord item = Results.Records.OfType<MercuryGetRecord>()
                        .FirstOrDefault(x => x.Substatus == 100663297u);
                    Exception ex = null;
                    if (item != null)
                        getProcedureAction.FromBinary(item.Data.GetRange(4, item.Data.Count() - 4), 0, out ex);
                    if (item != null && ex == null)
                    {
                        TMASetupSectionData tmaProcData = getProcedureAction.SetupSection as TMASetupSectionData;
                        _originalSize2 = tmaProcData.SampleSizeParam2;

                        Results.ScalarPool.MainBucket[ThermalScalarIds.SampleSize2mm].SetValue(_originalSize2);
                    }
                    else
                    {
                        MainAppNotify.NotifyNoDialogDebug("Failed to deserialize Get Procedure message from data file get records.Cannot initialize dimensions for signal calculation inside results matrix calculator");
                    }
                }
            }

            // get the user selected size3 info and store off the original size
            if (double.IsNaN(_originalSize3))
            {
                if (Results.ScalarPool.ContainsScalar(ThermalScalarIds.SampleSize3mm))
                {
                    _originalSize3 = Results.ScalarPool.MainBucket[ThermalScalarIds.SampleSize3mm].GetDouble();
                }
                else
                {
                    TMACmdGetProcedureAction getProcedureAction = new TMACmdGetProcedureAction();
                    MercuryGetRecord item = Results.Records.OfType<MercuryGetRecord>()
                        .FirstOrDefault(x => x.Substatus == 100663297u);
                    Exception ex = null;
                    if (item != null)
                        getProcedureAction.FromBinary(item.Data.GetRange(4, item.Data.Count() - 4), 0, out ex);
                    if (item != null && ex == null)
                    {
                        TMASetupSectionData tmaProcData = getProcedureAction.SetupSection as TMASetupSectionData;
                        _originalSize3 = tmaProcData.SampleSizeParam3;

                        Results.ScalarPool.MainBucket[ThermalScalarIds.SampleSize3mm].SetValue(_originalSize3);
                    }
                    else
                    {
                        MainAppNotify.NotifyNoDialogDebug("Failed to deserialize Get Procedure message from data file get records.Cannot initialize dimensions for signal calculation inside results matrix calculator");
                    }
                }
            }

            // store off off the "UserSize#" so that it can be compared to later
            if (!Results.ScalarPool.ContainsScalar(ThermalScalarIds.UserSampleSize1mm))
            {
                Results.ScalarPool.MainBucket[ThermalScalarIds.UserSampleSize1mm].SetValue(_originalSize1);
            }

            if (!Results.ScalarPool.ContainsScalar(ThermalScalarIds.UserSampleSize2mm))
            {
                Results.ScalarPool.MainBucket[ThermalScalarIds.UserSampleSize2mm].SetValue(_originalSize2);
            }

            if (!Results.ScalarPool.ContainsScalar(ThermalScalarIds.UserSampleSize3mm))
            {
                Results.ScalarPool.MainBucket[ThermalScalarIds.UserSampleSize3mm].SetValue(_originalSize3);
            }

            // All three wrappers are built with the same 0, 100000, 3 arguments over the user
            // scalars; Dispose releases them.
            UserSize1 = new ValidatableScalarProperty(Results.ScalarPool.MainBucket[ThermalScalarIds.UserSampleSize1mm], 0, 100000, 3);
            UserSize2 = new ValidatableScalarProperty(Results.ScalarPool.MainBucket[ThermalScalarIds.UserSampleSize2mm], 0, 100000, 3);
            UserSize3 = new ValidatableScalarProperty(Results.ScalarPool.MainBucket[ThermalScalarIds.UserSampleSize3mm],0, 100000, 3);
        }

        /// <summary>
        /// Translates a changed scalar id into the view-model property that depends on it. All
        /// three user size ids map to ScalarsAreOriginal, since that property compares the sizes.
        /// </summary>
        protected override void ScalarChanged(Guid scalar)
        {
            if (ignoreScalarChanges) return;

            if (scalar == ThermalScalarIds.UserInitialLengthMeters) OnPropertyChanged("UserInitialLengthScalar");
            if (scalar == ThermalScalarIds.UserCteConstant) OnPropertyChanged("UserCteScalar");
            if (scalar == ThermalScalarIds.UserDimensionChangeOffset) OnPropertyChanged("SelectedDimensionChangeOffset");
            if (scalar == ThermalScalarIds.UserSampleSize1mm || scalar == ThermalScalarIds.UserSampleSize2mm || scalar == ThermalScalarIds.UserSampleSize3mm) OnPropertyChanged("ScalarsAreOriginal");
            if (scalar == ThermalScalarIds.DimensionAt25C) OnPropertyChanged("HasInitialLengthAt25C");
        }

        /// <summary>
        /// Set to true in the constructor when the file already carries a non-zero user initial
        /// length.
        /// </summary>
        public bool LengthUpdated
        {
            get => _lengthUpdated;
            set
            {
                _lengthUpdated = value;
                OnPropertyChanged("LengthUpdated");
            }
        }

        public override List<KeyValuePair<MercuryTestMode, string>> TestModeList => TmaTestModes.AllTestModeList;

        public Dictionary<ProcedureParameterTypeEnum, string> ProcedureParamTypesWithLocalized
        {
            get { return _procedureParamTypesWithLocalized; }
            set { _procedureParamTypesWithLocalized = value; OnPropertyChanged("ProcedureParamTypesWithLocalized"); }
        }

        /// <summary>
        /// Returns true only when the base check passes and each user value equals its original.
        /// Length and CTE use a 1e-9 tolerance, while the offset and the three sizes must match
        /// exactly. The getter also loads the initial length and CTE caches on first read, and for
        /// CTE it writes pool scalars as a side effect.
        /// </summary>
        public override bool ScalarsAreOriginal
        {
            get
            {
                // 1) check the initial length of NaN... this will cause a query to the file for it
                if (double.IsNaN(_initialLengthMeters))
                {
                    if (Results.ScalarPool.ContainsScalar(ThermalScalarIds.InstrumentInitialLengthMeters))
                    {
                        // The instrument initial length in the pool is taken as already being in
                        // meters.
                        _initialLengthMeters = Results.ScalarPool.MainBucket[ThermalScalarIds.InstrumentInitialLengthMeters].GetDouble();
                    }
                    else
                    {
                        TMACmdGetInitialLengthResponse getInitialLengthResponse = new TMACmdGetInitialLengthResponse();
                        MercuryGetRecord getTmaCmdGetInitLengthRecord =
                        Results.Records.OfType<MercuryGetRecord>()
                            .FirstOrDefault(x => x.Substatus == 100671508u);
                        if (getTmaCmdGetInitLengthRecord != null)
                        {
                            if (getInitialLengthResponse.FromBinary(getTmaCmdGetInitLengthRecord.Data.GetRange(4, getTmaCmdGetInitLengthRecord.Data.Count() - 4), this.Results.InstrumentProtocolVersion, out Exception ex))
                            {
                                // The response holds micrometers, so 25000 µm becomes 0.025 m.
                                // Unlike the CTE value, this is not written back to the pool. If
                                // the parse fails the cache stays NaN and is tried again on the
                                // next read.
                                _initialLengthMeters = getInitialLengthResponse.InitalLengthMicroMeter / 1e6;
                            }
                        }
                    }
                }

                // 2) Check if there is an assigned CTE constant, if not get it and place in scalar bucket
                if (double.IsNaN(_originalCteConstant))
                {
                    if (Results.ScalarPool.ContainsScalar(ThermalScalarIds.InstrumentCTEConstant))
                    {
                        // The instrument CTE constant here is read through the pool indexer, not
                        // through MainBucket as the other scalars are.
                        _originalCteConstant = Results.ScalarPool[ThermalScalarIds.InstrumentCTEConstant].GetDouble();
                    }
                    else // get the stored value from the file
                    {
                        TmaCmdGetCTECalConstantResponse cteConstantResponse = new TmaCmdGetCTECalConstantResponse();
                        MercuryGetRecord getTmaCmdCTEConstantRecord = Results.Records.OfType<MercuryGetRecord>()
                            .FirstOrDefault(x => x.Substatus == 100671517u);

                        if (getTmaCmdCTEConstantRecord != null)
                        {
                            if (cteConstantResponse.FromBinary(
                                getTmaCmdCTEConstantRecord.Data.GetRange(4, getTmaCmdCTEConstantRecord.Data.Count() - 4),
                                Results.InstrumentProtocolVersion, out Exception ex))
                            {
                                _originalCteConstant = cteConstantResponse.CTEConstant;
                                // A stored constant of zero is treated as 1, and that 1 is what
                                // gets cached and written to both the instrument and user scalars.
                                if (_originalCteConstant == 0) _originalCteConstant = 1d;
                                Results.ScalarPool[ThermalScalarIds.InstrumentCTEConstant].SetValue(_originalCteConstant);

                                // store off the "User*" values so that it can be compared to later
                                Results.ScalarPool[ThermalScalarIds.UserCteConstant].SetValue(_originalCteConstant);
                                OnPropertyChanged("UserCteScalar");
                            }
                            else
                            {
                                // On a failed parse both scalars get 1, but _originalCteConstant
                                // stays NaN, so each later read parses the record again and this
                                // getter returns false through the NaN comparison below.
                                Results.ScalarPool[ThermalScalarIds.InstrumentCTEConstant].SetValue(1d);
                                Results.ScalarPool[ThermalScalarIds.UserCteConstant].SetValue(1d);
                                OnPropertyChanged("UserCteScalar");
                            }
                        }
                    }
                }

                // Recalculate and check the size if necessary
                double initialLengthNew = UserInitialLengthScalar / 1000 - _initialLengthMeters;

                double cteNew = UserCteScalar - _originalCteConstant;

                int offsetNew = Results.ScalarPool.MainBucket[ThermalScalarIds.UserDimensionChangeOffset].GetInt();
                int offsetOld = Results.ScalarPool.MainBucket[ThermalScalarIds.DimensionChangeOffset].GetInt();

                // Sizes use exact equality against the wrapper values, so any edit, even one that
                // rounds back, counts as changed until the value is identical.
                return base.ScalarsAreOriginal &&
                    (Math.Abs(initialLengthNew) < 1e-9) &&
                    (Math.Abs(cteNew) < 1e-9) &&
                    (offsetNew == offsetOld) &&
                    (_originalSize1 == UserSize1.DoubleValue) && (_originalSize2 == UserSize2.DoubleValue) && (_originalSize3 == UserSize3.DoubleValue);
            }
        }

        /// <summary>
        /// Restores every user value from the cached originals. ignoreScalarChanges only silences
        /// ScalarChanged; the property setters below still raise their own notifications directly.
        /// </summary>
        public override void OnResetSample(object o)
        {
            // Force a refresh of the wrapper classes by temporarily turning on ignore changes (since we 
            // will change all of the scalars and don't want to pop up the 
            // "Are you sure you want to change results settings?" messagebox)
            ignoreScalarChanges = true;

            // this will initialize the user dimensions and cte
            base.OnResetSample(null);

            // This relies on ScalarsAreOriginal having already filled _initialLengthMeters and
            // _originalCteConstant. While they are still NaN, the reset writes NaN into the user
            // scalars.
            UserInitialLengthScalar = _initialLengthMeters * 1000;
            // Setting these through the properties also writes the pool scalars, which keeps the
            // pool and the view in step.
            UserCteScalar = _originalCteConstant;
            // The user offset is reset to the instrument offset, which makes the offset comparison
            // in ScalarsAreOriginal equal again.
            SelectedDimensionChangeOffset = (DimensionChangeOffsetEnum)Results.ScalarPool.MainBucket[ThermalScalarIds.DimensionChangeOffset].GetInt();

            // The sizes are written straight to the pool; with ScalarChanged suppressed, the final
            // ScalarsAreOriginal notification is what refreshes the view.
            Results.ScalarPool.MainBucket[ThermalScalarIds.UserSampleSize1mm].SetValue(_originalSize1);
            Results.ScalarPool.MainBucket[ThermalScalarIds.UserSampleSize2mm].SetValue(_originalSize2);
            Results.ScalarPool.MainBucket[ThermalScalarIds.UserSampleSize3mm].SetValue(_originalSize3);

            // back on
            ignoreScalarChanges = false;
            OnPropertyChanged("ScalarsAreOriginal");
        }

        /// <summary>
        /// Exposes the user initial length in millimeters while the pool stores meters, so a value
        /// of 12.5 mm is kept as 0.0125. Reading and writing always convert by a factor of 1000.
        /// </summary>
        public double UserInitialLengthScalar
        {
            get => Results.ScalarPool.MainBucket[ThermalScalarIds.UserInitialLengthMeters].GetDouble() * 1000; // converted to mm
            set
            {
                Results.ScalarPool.MainBucket[ThermalScalarIds.UserInitialLengthMeters].SetValue(value / 1000);// now in meters
                MainAppNotify.NotifyNoDialogDebug("Changing user Size to: " + value + " mm");
                OnPropertyChanged("UserInitialLengthScalar");
                OnPropertyChanged("ScalarsAreOriginal");
            }
        }

        public ValidatableScalarProperty UserSize1 { get; set; }
        public ValidatableScalarProperty UserSize2 { get; set; }
        public ValidatableScalarProperty UserSize3 { get; set; }

        /// <summary>
        /// Reads and writes the pool scalar directly with no unit conversion. Each write also
        /// raises ScalarsAreOriginal so the view rechecks its state.
        /// </summary>
        public double UserCteScalar
        {
            get => Results.ScalarPool.MainBucket[ThermalScalarIds.UserCteConstant].GetDouble();
            set
            {
                Results.ScalarPool.MainBucket[ThermalScalarIds.UserCteConstant].SetValue(value);
                MainAppNotify.NotifyNoDialogDebug("Changing user Cte Constant to: " + value);
                OnPropertyChanged("UserCteScalar");
                OnPropertyChanged("ScalarsAreOriginal");
            }
        }

        protected override IPrintSampleText GetPrintHelper(IAppDoc doc)
        {
            return new TmaPrintHelper(doc);
        }

        /// <summary>
        /// Set once in the constructor from the probe type record, or ProbeNone when the file has
        /// none.
        /// </summary>
        public ProbeTypeEnum ProbeType
        {
            get => _probeType;
            set
            {
                _probeType = value;
                OnPropertyChanged("ProbeType");
            }
        }
        /// <summary>
        /// This command will grab the shuttle cal from the data file (if present) and apply it to the instrument.
        /// </summary>
        public ICommand ExtractAndSendShuttleCal { get; set; }
        /// <summary>
        /// Copies the stage motor calibration stored in the data file onto the connected
        /// instrument. It proceeds only when UserLevel compares at or below Admin; otherwise it
        /// does nothing. Each failed check shows a message box and returns before anything is sent.
        /// </summary>
        private void OnExtractShuttle(object obj)
        {
            MainAppNotify.NotifyNoDialogDebug("Button Press: Extract and Apply Shuttle cal from experiment view ");
            if (MainApp.App.UserLevel <= UserLevelTypes.Admin )
            {
                // Get a handle to the TMA instrument.
                TriosTmaInstrument theInstrument = (MainApp.App as IHasInstrument).Instrument as TriosTmaInstrument;
                if (theInstrument == null)
                {
                    MainAppNotify.NotifyNoDialogDebug("Cannot apply shuttle cal from data file since not connected to a TMA instrument");
                    TAMessageBox.Show("Cannot apply shuttle cal from data file since not connected to a TMA instrument", "Error Applying", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }

                // Must be connected
                if (!theInstrument.TheMercuryInstrument.IsConnected)
                {
                    MainAppNotify.NotifyNoDialogDebug("Cannot apply shuttle cal from data file since not connected to an instrument");
                    TAMessageBox.Show("Cannot apply shuttle cal from data file since not connected to an instrument", "Error Applying", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }

                //Get the shuttle cal object from the data file
                TmaCmdGetStageMotorCalResponse theShuttleCal = new TmaCmdGetStageMotorCalResponse();
                // The calibration is read from the first get record with this substatus; no other
                // source is tried.
                MercuryGetRecord item = Results.Records.OfType<MercuryGetRecord>()
                        .FirstOrDefault(x => x.Substatus == 100671510u);
                if (item == null)
                {
                    MainAppNotify.NotifyNoDialogDebug("Failed to find Get shuttle cal message from data file get records.  Cannot get shuttle cal from the data file");
                    TAMessageBox.Show("Failed to find Get shuttle cal message from data file get records.  Cannot get shuttle cal from the data file", "TA Instruments TRIOS", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return;
                }

                // Protocol version 0 is passed here rather than the file's protocol version, and
                // only the out exception decides success.
                theShuttleCal.FromBinary(item.Data.GetRange(4, item.Data.Count() - 4), 0, out Exception ex);
                if (ex == null)
                {
                    // The user must answer Yes before anything is sent; any other answer logs a
                    // debug message and returns.
                    System.Windows.Forms.DialogResult rtn =
                        TAMessageBox.Show("Warning! Are you sure you want to replace the current shuttle cal with the one in this data file?", "", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Information);
                    if (rtn != System.Windows.Forms.DialogResult.Yes)
                    {
                        MainAppNotify.NotifyNoDialogDebug("User cancelled applying a shuttle cal to the instrument from the data file");
                        return;
                    }

                    MainAppNotify.NotifyNoDialogDebug("Applying Shuttle Cal from data file into the instrument");

                    // SetCalibration's boolean result alone picks between the success and failure
                    // message boxes.
                    if (theInstrument.TheMercuryInstrument.FEP.SetCalibration(theShuttleCal, null))
                    {
                        TAMessageBox.Show("Successfully applied shuttle motor calibration", "TA Instruments TRIOS", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    }
                    else
                    {
                        TAMessageBox.Show("Setting shuttle motor calibration failed, see logs for more information", "TA Instruments TRIOS", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    }
                }
                else
                {
                    MainAppNotify.NotifyNoDialogDebug("Failed to deserialize shuttle cal message from data file get records.  Cannot get shuttle cal from the data file");
                    TAMessageBox.Show("Failed to deserialize Get Procedure message from data file get records.  Cannot get shuttle cal from the data filen", "TA Instruments TRIOS", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
            }
        }
        /// <summary>
        /// Reads and writes the user offset scalar as an int cast to and from the enum. The
        /// instrument offset in DimensionChangeOffset is left untouched, so a change shows up as a
        /// mismatch in ScalarsAreOriginal.
        /// </summary>
        public DimensionChangeOffsetEnum SelectedDimensionChangeOffset
        {
            get
            {
                return (DimensionChangeOffsetEnum)Results.ScalarPool.MainBucket[ThermalScalarIds.UserDimensionChangeOffset].GetInt();
            }
            set
            {
                Results.ScalarPool.MainBucket[ThermalScalarIds.UserDimensionChangeOffset].SetValue((int)value);
                OnPropertyChanged("SelectedDimensionChangeOffset");
                OnPropertyChanged("ScalarsAreOriginal");
            }
        }
        /// <summary>
        /// True only when MainBucket holds DimensionAt25C and its value is not NaN. ScalarChanged
        /// raises this property whenever that scalar changes.
        /// </summary>
        public bool HasInitialLengthAt25C
        {
            get
            {
                bool dataPresent = false;
                if (!Results.ScalarPool.MainBucket.Contains(ThermalScalarIds.DimensionAt25C))
                {
                    dataPresent = false;
                }
                else
                {
                    double initialLength =
                        Results.ScalarPool.MainBucket[ThermalScalarIds.DimensionAt25C].GetDouble();
                    if (double.IsNaN(initialLength))
                    {
                        dataPresent = false;
                    }
                    else
                    {
                        dataPresent = true;
                    }
                }

                return dataPresent;
            }
        }

        /// <summary>
        /// Releases the three size wrappers created in UpdateSizes after the base cleanup, then
        /// clears the references.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();

            UserSize1.Dispose();
            UserSize1 = null;
            UserSize2.Dispose();
            UserSize2 = null;
            UserSize3.Dispose();
            UserSize3 = null;
        }
    }
}
