// Stand-in for the Mercury TMA instrument (the device and the link to it), which is not available
// here: the nodes keep their settings in memory and the device answers connections itself.
using System.Collections.Generic;
using CalroVex.InstrumentSupport;

namespace CalroVex.InstrumentMercuryTma.Nodes
{
    /// <summary>
    /// The front-end processor: the cooler type, and every calibration it was sent.
    /// </summary>
    public class TMAFEPNode : IMercuryFEP
    {
        public MercuryNodeRole Role => MercuryNodeRole.FEP;
        public bool IsOnline => true;
        public MercuryTMACoolerTypeEnum CoolerType { get; set; }
        public List<object> Calibrations { get; } = new List<object>();

        public bool SetCalibration(object calibration, object userState)
        {
            Calibrations.Add(calibration);
            return true;
        }
    }
}
