/*
 * Implements the ITmaTest contract on top of a ResultsFileThermalQS results file, which the
 * constructor receives and keeps in a field. IsValid and Procedure keep their values in private
 * backing fields, and their setters call OnPropertyChanged. That call raises the PropertyChanged
 * event with the property's name, so data-bound views that listen for it can refresh when either
 * value is assigned.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using CalroVex.BatchProcessing;
using CalroVex.CommonComponents.General;
using CalroVex.CommonComponents.General.FastSerialization;
using CalroVex.InstrumentSupport;
using CalroVex.InstrumentSupport.TrayAndPans;
using CalroVex.MercuryCommonCalibrationService;
using CalroVex.MercuryCommonTestService;
using CalroVex.MercuryDeviceSupport;
using CalroVex.ThermalCommon.Legacy;
using CalroVex.TmaTestService;

namespace CalroVex.Mercury.TmaUI.ResultsFile.QSeries
{
    internal class QTest : ITmaTest
    {
        /// <summary>
        /// Holds the QS results file passed to the constructor, set once there and not reassigned
        /// afterwards.
        /// </summary>
        ResultsFileThermalQS resultFile;

        /// <summary>
        /// Takes the results file as is; a null argument is stored without a check.
        /// </summary>
        public QTest(ResultsFileThermalQS file)
        {
            resultFile = file;
        }
        #region ITestBaseAbstractAndMercuryCommon
        public bool IsBeingReadFromDisk { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public bool IsSelected { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public bool IsCurrent { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public bool IsRunning => throw new NotImplementedException();
        public MercuryTestStatus Status { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        /// <summary>
        /// Backing field for IsValid; it starts as false until the setter is called.
        /// </summary>
        private bool _isValid;
        /// <summary>
        /// Each assignment raises PropertyChanged named "IsValid" through CallerMemberName. There
        /// is no equality check, so assigning the value it already holds still notifies listeners.
        /// </summary>
        public bool IsValid { get => _isValid; set { _isValid = value; OnPropertyChanged(); } }
        public string IsValidInfo => throw new NotImplementedException();
        public bool IsEditing { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public bool ReadOnly => throw new NotImplementedException();
        public string TestTypeName => throw new NotImplementedException();
        public MercuryProcedureType TestType { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public List<KeyValuePair<MercuryProcedureType, string>> TestTypeList => throw new NotImplementedException();
        public MercuryTestMode TestMode { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public MercuryStandard Standard { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public List<MercuryStandard> StandardList { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public string SampleName { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public string ProcedureName { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public uint Id { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        /// <summary>
        /// Backing field for Procedure; it starts as null until the setter is called.
        /// </summary>
        private IProcedure _procedure;
        /// <summary>
        /// Accepts null and, as with IsValid, raises PropertyChanged named "Procedure" on every
        /// assignment, whether or not the value changed.
        /// </summary>
        public IProcedure Procedure { get => _procedure; set { _procedure = value; OnPropertyChanged(); } }
        public Guid ProcedureId { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public IThermalPan SamplePan => throw new NotImplementedException();
        public int SamplePanNumber { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public MercuryPanType SelectedPanType { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public string AbsoluteFilePath { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public string FileDirectory { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public string Tokens { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public string Project { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public string Operator { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public string Comments { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public float UpperLimit => throw new NotImplementedException();
        public float LowerLimit => throw new NotImplementedException();
        public Guid AutoCalibrationGuid { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public float VerificationCriteriaTemperature { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public float VerificationCriteriaEnthalpy { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public ICommand RecalculateTemplateParams { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public IMercuryInstrument InstrumentService => throw new NotImplementedException();
        public ITestService TestService => throw new NotImplementedException();
        public List<ICalibrationSummaryBase> AppliedCalibrations { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public ICalSet SelectedCalSet { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public bool UseRunBasedCalibrations { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public bool ResetRunNumberAtEnd { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public bool LoadWindowUseStandby { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public bool EndOfTestuseStandby { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public string ShortDescription => throw new NotImplementedException();
        public IAnalysisAndReportingSelections Templates => throw new NotImplementedException();
        public int Version => throw new NotImplementedException();
        public bool IsVersioned => throw new NotImplementedException();
        public bool CheckBox1 { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public bool CheckBox2 { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public bool CheckBox3 { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public bool UpdateTemplate { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        #endregion
        #region MercuryCommon
        /// <summary>
        /// Raised by OnPropertyChanged; subscribers receive this object as the sender.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// When called from a property setter without an argument, CallerMemberName fills in that
        /// setter's property name, e.g. "IsValid". Being virtual, a derived class can override how
        /// notifications are raised.
        /// </summary>
        public virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Copying the delegate to a local first means a handler removed between the null check
            // and the call cannot cause a NullReferenceException.
            PropertyChangedEventHandler handler = PropertyChanged;
            // With no subscribers the handler is null and nothing is raised.
            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        public void ApplyEdit()
        {
            throw new NotImplementedException();
        }

        public void BeginEdit(bool preserveUniqueTags = false)
        {
            throw new NotImplementedException();
        }

        public void CancelEdit()
        {
            throw new NotImplementedException();
        }

        public object Clone()
        {
            throw new NotImplementedException();
        }

        public object ClonePreserveGuid()
        {
            throw new NotImplementedException();
        }

        public void CopyFrom(object o)
        {
            throw new NotImplementedException();
        }

        public IMercuryProcedure CreateInstrumentProcedureFromUiProcedure(IMercuryInstrument instrument, IProcedure fromUiProcedure)
        {
            throw new NotImplementedException();
        }

        public void Dispose()
        {
            throw new NotImplementedException();
        }

        public bool FastRead(BinaryReader reader, IFastSerializationLog log, object o)
        {
            throw new NotImplementedException();
        }

        public bool FastReadData(BinaryReader reader)
        {
            throw new NotImplementedException();
        }

        public void FastWrite(BinaryWriter writer, object o)
        {
            throw new NotImplementedException();
        }

        public bool FastWriteData(BinaryWriter writer)
        {
            throw new NotImplementedException();
        }

        public void FromInstrument(IMercuryProcedure instrumentProcedure, IMercuryInstrument instrument = null)
        {
            throw new NotImplementedException();
        }

        public void FromTest(ITest test)
        {
            throw new NotImplementedException();
        }

        public void FromLoadProcedure(ITest test)
        {
            throw new NotImplementedException();
        }

        public string GetFilePathFromTokens(string tokens, bool unique = true)
        {
            throw new NotImplementedException();
        }

        public string GetFilePathFromTokens(string tokens, DateTime time)
        {
            throw new NotImplementedException();
        }

        public MercuryTestStatus GetPreviousStatus()
        {
            throw new NotImplementedException();
        }

        public object getTestProperty(string propertyKey)
        {
            throw new NotImplementedException();
        }

        public void LoadInstrumentProcedureSetupSectionIntoTest(IMercuryProcedure fromProcedureRequest, IProcedure toUiProcedure, IMercuryInstrument instrument)
        {
            throw new NotImplementedException();
        }

        public void ReAdjustProcedureLimits()
        {
            throw new NotImplementedException();
        }

        public void RefreshValidationFlags()
        {
            throw new NotImplementedException();
        }

        public void SetMethod(IMercuryProcedure instrumentProcedure)
        {
            throw new NotImplementedException();
        }

        public void setTestProperty(string propertyKey, object o)
        {
            throw new NotImplementedException();
        }

        public void StandardField(MercuryStandard standard)
        {
            throw new NotImplementedException();
        }

        public void TestTypeField(MercuryProcedureType testType)
        {
            throw new NotImplementedException();
        }

        public IInstrumentItem ToInstrument()
        {
            throw new NotImplementedException();
        }

        public void UpdateTestToCurrentParameters()
        {
            throw new NotImplementedException();
        }

        public void ValidateConfiguration()
        {
            throw new NotImplementedException();
        }

        public void ValidateTest()
        {
            throw new NotImplementedException();
        }

        public Dictionary<string, Type> TestProperties => throw new NotImplementedException();
        #endregion
    }
}
