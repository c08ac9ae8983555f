/*
 * Pairs each TMA test mode with its localized display name, standard first, then modulated.
 */
using System.Collections.Generic;
using CalroVex.MercuryDeviceSupport;
using CalroVex.ThermalResources.Properties;

namespace CalroVex.InstrumentMercuryTypesTma
{
    /// <summary>
    /// The TMA's test modes with their names.
    /// </summary>
    public static class TmaTestModes
    {
        /// <summary>
        /// The names are read from the resources once, when the class is first initialized, so a
        /// later culture change is not reflected.
        /// </summary>
        public static List<KeyValuePair<MercuryTestMode, string>> AllTestModeList { get; } = new List<KeyValuePair<MercuryTestMode, string>>
        {
            new KeyValuePair<MercuryTestMode, string>(MercuryTestMode.Standard, Resources.TestModeStandard),
            new KeyValuePair<MercuryTestMode, string>(MercuryTestMode.Modulated, Resources.TestModeModulated)
        };
    }
}
