using System.Linq;
using System.Windows.Forms;
using CalroVex.CommonComponents.ResultsHandler;
using CalroVex.CommonComponents.ResultsHandler.InstrumentGeneral;
using CalroVex.InstrumentSupport;
using CalroVex.InstrumentTriosTma;
using CalroVex.Mercury.TmaUI.CalibrationDocuments.CTECal;
using CalroVex.Mercury.TmaUI.CalibrationDocuments.TemperatureCal;
using CalroVex.Mercury.TmaUI.Options;
using CalroVex.Mercury.TmaUI.ResultsFile;
using CalroVex.Utils;

namespace CalroVex.Mercury.TmaUI
{
    /// <summary>
    /// The TMA module's user interface for the host: its ribbon, its two option pages and the
    /// document tab of each TMA document.
    /// </summary>
    public class InstrumentTmaUI
    {
        public TmaRibbonForm CreateRibbonForm()
        {
            return new TmaRibbonForm();
        }

        public TMAGeneralOptionsv2 CreateGeneralOptions(IInstrument instrument)
        {
            return new TMAGeneralOptionsv2(instrument);
        }

        public TMACteStandardOptions CreateCteStandardOptions(IInstrument instrument)
        {
            return new TMACteStandardOptions(instrument);
        }

        /// <summary>
        /// The tab for a TMA experiment or calibration document; null for any other document.
        /// </summary>
        public DocTabBase CreateDocumentTab(IAppDoc doc, IAppViewSettings settings)
        {
            var file = (doc as IResults)?.Results;
            if (file is ResultsFileMercuryTMA)
                return new TmaResultsExperimentViewDocTab(doc, settings);
            if (file is ResultsFileTmaCalAnalysis calibration)
            {
                if (calibration.CalibrationSummaries.Any(summary => summary.InstrumentResponse.CalibrationType == CalibrationTypes.TMATemperature))
                    return new TempCalTab(doc, settings);
                return new CteCalTab(doc, settings ?? CteCalTab.CreateDefaultViewSettings());
            }
            return null;
        }
    }
}
