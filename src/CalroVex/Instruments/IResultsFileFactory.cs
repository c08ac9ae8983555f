/*
 * Supplies TMA results file types and instrument objects to the host. ResultsFileFactory maps a
 * file object type id to a new, empty results file of the matching class, and
 * ResultsFileLoaderFactory returns a new ResultsFileFactory on each call. InstrumentFactory
 * matches an access record's type string against the accepted names, creates a TriosTmaInstrument
 * and connects it when needed. Loading a file by name is not supported here.
 */
using System;
using CalroVex.CommonComponents.General;
using CalroVex.CommonComponents.General.FastSerialization;
using CalroVex.CommonComponents.ResultsHandler;
using CalroVex.CommonComponents.ResultsHandler.InstrumentGeneral;
using CalroVex.InstrumentTriosTma;
using CalroVex.Utils;

namespace CalroVex.Instruments
{
    /// <summary>
    /// Results File Factory for TMA
    /// </summary>
    public class ResultsFileFactory : IResultsFileFactory, IResultsFileLoader

    {

        /// <summary>
        /// Both out values are set to the same fixed values for every id. Ids other than the two
        /// handled here return null.
        /// </summary>
        public ResultsFile CreateResultsFile(short objectTypeId, out bool requiresInstrumentForResultsLoad, out InstrumentType instrumentType)
        {
            ResultsFile file = null;

            // Determine what the type of results file is:
            instrumentType = InstrumentType.Q800TMA;
            requiresInstrumentForResultsLoad = true;
            
            // Mercury TMA - Results
            if (objectTypeId == (short)FileObjectTypeId.QTMAExperiment)      
            {
                file = new ResultsFileMercuryTMA();
            }
            // TMA Cal ResultsFIle
            if (objectTypeId == (short)FileObjectTypeId.QTmaCalAnalysis)
            {
                file = new ResultsFileTmaCalAnalysis();
            }
           
            return file;
            }

        /// <summary>
        /// Loader progress changed was executed.
        /// </summary>
        public event EventHandler<ProgressChangeEventArgs> LoadProgressChanged;

        void loader_ProgressChanged(object sender, ProgressChangeEventArgs e)
        {
            // Forwards on to UI events
            var handlers = LoadProgressChanged;
            if (handlers != null)
                handlers(sender, e);
        }

        public ResultsFile LoadResultsFile(string filename, IFastSerializationLog log)
        {
            // Always throws, so callers must create files through CreateResultsFile.
            throw new NotSupportedException();
        }
    }

    #region Factory

    /// <summary>
    /// Equipment Specific Results File Loader Factory
    /// </summary>
    public class ResultsFileLoaderFactory : IResultsFileLoaderFactory
    {
        public IResultsFileLoader CreateResultsFileLoader()
        {
            return new ResultsFileFactory();
        }
    }

    /// <summary>
    /// Instrument Factory for TMA
    /// </summary>
    public class InstrumentFactory : IInstrumentFactory
    {
        #region IInstrumentFactory Members

        /// <summary>
        /// A connection is attempted only when the instrument is not already connected. A failed
        /// connect throws only online, and the master-connection check applies only online when a
        /// user level is set.
        /// </summary>
        private IInstrument CreateAndConnect(INST_ACCESS instAccess)
        {
            var instrument = new TriosTmaInstrument( new Mercury.TmaUI.InstrumentTmaUI(), instAccess);
            if (!instrument.TheMercuryInstrument.IsConnected)
            {
                if (!instrument.Connect())
                {
                    if (!instAccess.offline)
                    {
                        throw new Exception(ThermalResources.Properties.Resources.InstrumentConnectionError);
                    }
                }
                // Only one master connection to the instrument is allowed.  A user with a set user level
                // that is not connected as master stops here.
                if (!(instAccess.offline) && (instrument.UserLevel != UserLevels.No_Preference) &&
                    (instrument.TheMercuryInstrument.ConnectedAs != MercuryDeviceSupport.ConnectAs.CONNECT_AS_MASTER))
                    throw new Exception("A MASTER CONNECTION ALREADY EXISTS!");
            }
            return instrument;
        }
        public IInstrument CreateInstrument(INST_ACCESS instAccess)
        {
            #region Q400/Q800/Q2000 TMA
           
            // Case-insensitive match against these enum names; any of them leads to the same
            // create-and-connect path.
            if ((string.CompareOrdinal(InstrumentType.Q2000TMA.ToString().ToUpper(), instAccess.type.ToUpper()) == 0) ||
                (string.CompareOrdinal(InstrumentType.Q800TMA.ToString().ToUpper(), instAccess.type.ToUpper()) == 0) ||
                (string.CompareOrdinal(InstrumentType.Q400TMA.ToString().ToUpper(), instAccess.type.ToUpper()) == 0) ||
                (string.CompareOrdinal(InstrumentType.Q350TMA.ToString().ToUpper(), instAccess.type.ToUpper()) == 0))
                return CreateAndConnect(instAccess);

            
            // The four fixed type strings are compared after upper-casing both sides in the
            // current culture.
            if (instAccess.type.ToUpper() == "Mercury TMA".ToUpper() ||
                     instAccess.type.ToUpper() == "TMA450".ToUpper() ||
                     instAccess.type.ToUpper() == "TMA450EM".ToUpper() ||
                     instAccess.type.ToUpper() == "TMA4500".ToUpper())
                return CreateAndConnect(instAccess);
            
            #endregion Q400/Q800/Q2000 TMA
            // Any other type string ends here with an exception that includes the upper-cased
            // type.
            throw new Exception("TMA" + ": " +  string.Format(ThermalResources.Properties.Resources.CouldNotCreateInstrumentOfType, instAccess.type.ToUpper()));
        }

        #endregion IInstrumentFactory Members

     }

    #endregion Factory
}
