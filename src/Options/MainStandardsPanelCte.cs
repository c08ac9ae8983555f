using System;
using System.Collections.Generic;
using System.ComponentModel;
using CalroVex.InstrumentSupport;
using CalroVex.InstrumentTriosTma;
using CalroVex.Utils;

namespace CalroVex.Mercury.TmaUI.Options
{
    /// <summary>
    /// Main options panel for StandardsPanelCTE
    /// </summary>
    public class MainStandardsPanelCte : System.Windows.Forms.Panel, IOptionsPanel
    {
        #region Fields (2)
        /// <summary>
        /// used to store the modified list used by the standards panel, it will be saved on Close method called.
        /// </summary>
        public List<MercuryCTEStandard> ModifiedStandardList;

        /// <summary>
        /// Used for SharepointReadme only
        /// </summary>
        [Localizable(false)]
        public static string panelName = "OptionCpStandards";
        #endregion Fields

        private bool _dirty;
        #region Constructors (1)

        /// <summary>
        /// main panel for the StandardsPanelCTE 
        /// </summary>
        public MainStandardsPanelCte()
        {

        }

        #endregion Constructors

        #region Properties (3)

        /// <summary>
        /// Source Instrument
        /// </summary>
        public TriosTmaInstrument TriosMercuryTMA { get; set; }

        public bool Dirty
        {
            get { return _dirty; }
            set { _dirty = value; }
        }

        public string PanelName
        {
            // Comes from the static field, so changing panelName renames every instance.
            get { return panelName; }
        }
        #endregion Properties

        #region Methods (4)

        // Public Methods (4) 

        public bool SaveDataChanges(bool allPanelsBeforeSucceeded)
        {
            // Nothing is written unless Dirty was set to true after ModifiedStandardList was
            // edited. When Dirty is true, TriosMercuryTMA must already be set.
            if (Dirty)
            {
                // The list is handed over before the table is written, so the instrument holds the
                // edited list when it saves.
                TriosMercuryTMA.CTEStandardList = ModifiedStandardList;
                TriosMercuryTMA.SaveCTEStandardTableToFile();
                // Cleared only after both steps finish, so if either one throws, the panel stays
                // dirty.
                Dirty = false;
            }
            // Returns true whatever allPanelsBeforeSucceeded holds and whether or not anything was
            // written.
            return true;
        }

        /// <summary>
        /// Always throws, so callers must not invoke it.
        /// </summary>
        public bool Validate()
        {
            //least important test don't have any validation now
            //we shouldn't come here
            throw new NotSupportedException();
        }

        // Method " Dump "
        public void Dump()
        {
        }
        #endregion Methods
    } // End of Class
} // End of NameSpace
