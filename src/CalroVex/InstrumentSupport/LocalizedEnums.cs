/*
 * Maps each gas source to its resource string for display.
 */
using CalroVex.ThermalResources.Properties;

namespace CalroVex.InstrumentSupport
{
    /// <summary>
    /// The user's names of enum values.
    /// </summary>
    public static class LocalizedEnums
    {
        public static string GasSourceTypeToUserString(MercurySourceTwoGasType gas)
        {
            // UnKnown, and any integer cast to the enum that matches none of its names, falls to
            // the default branch and shows the Unknown string rather than throwing.
            switch (gas)
            {
                case MercurySourceTwoGasType.PurgeGas1:
                    return Resources.PurgeGas1;
                case MercurySourceTwoGasType.PurgeGas2:
                    return Resources.PurgeGas2;
                case MercurySourceTwoGasType.BalGas1:
                    return Resources.BalGas1;
                case MercurySourceTwoGasType.BalGas2:
                    return Resources.BalGas2;
                default:
                    return Resources.Unknown;
            }
        }
    }
}
