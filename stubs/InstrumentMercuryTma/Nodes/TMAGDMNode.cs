// Stand-in for the Mercury TMA instrument (the device and the link to it), which is not available
// here: the nodes keep their settings in memory and the device answers connections itself.
using CalroVex.InstrumentSupport;

namespace CalroVex.InstrumentMercuryTma.Nodes
{
    /// <summary>The gas delivery module: the source of each gas port and the flow error stop.</summary>
    public class TMAGDMNode : IMercuryGDM
    {
        public MercuryNodeRole Role => MercuryNodeRole.GDM;
        public bool IsOnline { get; set; } = true;
        public MercurySourceTwoGasType Gas1Type { get; set; } = MercurySourceTwoGasType.PurgeGas1;
        public MercurySourceTwoGasType Gas2Type { get; set; } = MercurySourceTwoGasType.PurgeGas2;
        public bool StopOnFlowRateError { get; set; }
    }
}
