// Stand-in for the Mercury TMA instrument (the device and the link to it), which is not available
// here: the nodes keep their settings in memory and the device answers connections itself.
namespace CalroVex.InstrumentMercuryTma
{
    public enum MercuryTMACoolerTypeEnum
    {
        None,
        MCA70
    }
}
