/*
 * Wraps a Mercury TMA instrument and owns its list of CTE standards, which is loaded once at
 * construction. CTEStandardList hands out and takes in copies, and SaveCTEStandardTableToFile
 * writes the held list to the user file, which any later construction then prefers to the shipped
 * default.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using CalroVex.CommonComponents.ResultsHandler.InstrumentGeneral;
using CalroVex.InstrumentMercuryTma;
using CalroVex.InstrumentSupport;
using CalroVex.Mercury.General;
using CalroVex.Mercury.TmaUI;
using CalroVex.Utils;

namespace CalroVex.InstrumentTriosTma
{
    /// <summary>
    /// The TMA instrument. Its CTE standards are read from the user's standards file beside the
    /// user's settings, or, before the user has saved any, from the default file that ships with
    /// the module.
    /// </summary>
    public class TriosTmaInstrument : TriosMercuryCommonInstrument
    {
        /// <summary>
        /// Both the user copy and the shipped default use this name; only the folder differs.
        /// </summary>
        const string StandardsFileName = "TmaCteStandards.xml";
        List<MercuryCTEStandard> _standards;

        public TriosTmaInstrument(InstrumentTmaUI instrumentUI, INST_ACCESS access)
            : base(access, new MercuryTmaInstrument(access.type.ToUpperInvariant()))
        {
            InstrumentUI = instrumentUI;
            string userFile = UserStandardsFile;
            // CodeBase is a URI, so Uri.LocalPath turns it into a file path. A missing default
            // file or a malformed one makes loading throw here, which fails the construction.
            _standards = ReadStandards(File.Exists(userFile) ? userFile : Path.Combine(Path.GetDirectoryName(new Uri(typeof(TriosTmaInstrument).Assembly.CodeBase).LocalPath), StandardsFileName));
        }

        public InstrumentTmaUI InstrumentUI { get; }

        /// <summary>
        /// Every model name the factory accepts is the TRIOS TMA.
        /// </summary>
        public override InstrumentType InstrumentType => InstrumentType.TRIOS_TMA;

        /// <summary>
        /// A copy of the standards, so edits reach the instrument only when the list is set back.
        /// </summary>
        public List<MercuryCTEStandard> CTEStandardList
        {
            // The point table is copied along with each standard, so edits to a returned
            // standard's points never reach the held list.
            get { return _standards.Select(Copy).ToList(); }
            // A null value throws ArgumentNullException from Select.
            set { _standards = value.Select(Copy).ToList(); }
        }

        /// <summary>
        /// The preferences path is made absolute first, so a relative path resolves against the
        /// current directory.
        /// </summary>
        static string UserStandardsFile => Path.Combine(Path.GetDirectoryName(Path.GetFullPath(MainApp.App.Prefs.FilePath)), StandardsFileName);

        public void SaveCTEStandardTableToFile()
        {
            var root = new XElement("CteStandards");
            foreach (MercuryCTEStandard standard in _standards)
            {
                var element = new XElement("Standard",
                    new XAttribute("Name", standard.UserName),
                    new XAttribute("Type", standard.Type),
                    new XAttribute("ReadOnly", standard.ReadOnly),
                    new XAttribute("LowTempLimit", standard.LowTempLimit),
                    new XAttribute("HighTempLimit", standard.HighTempLimit),
                    new XAttribute("Analysis", (int)standard.AnalysisSelection),
                    new XAttribute("LowerAnalysisLimit", standard.LowerAnalysisLimit),
                    new XAttribute("UpperAnalysisLimit", standard.UpperAnalysisLimit),
                    new XAttribute("SingleAnalysisPoint", standard.SingleAnalysisPoint));
                foreach (var point in standard.TemperatureCteDict)
                    element.Add(new XElement("Point", new XAttribute("Temperature", point.Key), new XAttribute("Cte", point.Value)));
                root.Add(element);
            }
            string userFile = UserStandardsFile;
            // Creates the folder if it is missing, so the save does not fail on a new profile.
            Directory.CreateDirectory(Path.GetDirectoryName(userFile));
            // This replaces the whole file with the held list, not with any copy still being
            // edited.
            new XDocument(root).Save(userFile);
        }

        static List<MercuryCTEStandard> ReadStandards(string fileName)
        {
            var standards = new List<MercuryCTEStandard>();
            // Only the root's direct Standard children are read. A missing attribute makes
            // Number's float.Parse throw, and so does the bool cast for ReadOnly.
            foreach (XElement element in XDocument.Load(fileName).Root.Elements("Standard"))
            {
                // Two points with the same temperature make ToDictionary throw.
                var table = element.Elements("Point").ToDictionary(point => Number(point, "Temperature"), point => Number(point, "Cte"));
                standards.Add(new MercuryCTEStandard(
                    (DefaultStandardsEnum)Enum.Parse(typeof(DefaultStandardsEnum), (string)element.Attribute("Type")),
                    (string)element.Attribute("Name"), Number(element, "HighTempLimit"), Number(element, "LowTempLimit"), table,
                    (CTEAnalysisModelSelection)(int)element.Attribute("Analysis"), Number(element, "UpperAnalysisLimit"),
                    Number(element, "LowerAnalysisLimit"), Number(element, "SingleAnalysisPoint"))
                { ReadOnly = (bool)element.Attribute("ReadOnly") });
            }
            return standards;
        }

        static float Number(XElement element, string name)
        {
            // Invariant culture makes "1.5" parse the same under a comma-decimal locale, which
            // matches how XAttribute writes the floats.
            return float.Parse((string)element.Attribute(name), CultureInfo.InvariantCulture);
        }

        static MercuryCTEStandard Copy(MercuryCTEStandard standard)
        {
            // The new dictionary gives the copy its own table; the keys and values are floats, so
            // nothing in the table is shared.
            return new MercuryCTEStandard(standard.Type, standard.UserName, standard.HighTempLimit, standard.LowTempLimit,
                new Dictionary<float, float>(standard.TemperatureCteDict), standard.AnalysisSelection, standard.UpperAnalysisLimit,
                standard.LowerAnalysisLimit, standard.SingleAnalysisPoint)
            { ReadOnly = standard.ReadOnly };
        }
    }
}
