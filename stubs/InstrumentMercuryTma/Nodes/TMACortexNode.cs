// Stand-in for the Mercury TMA instrument (the device and the link to it), which is not available
// here: the nodes keep their settings in memory and the device answers connections itself.
using System.ComponentModel;
using CalroVex.InstrumentSupport;

namespace CalroVex.InstrumentMercuryTma.Nodes
{
    /// <summary>
    /// The controller node: sampling interval in seconds per point, Poisson's ratio, busy flag.
    /// </summary>
    public class TMACortexNode : ITmaCortex
    {
        bool _instrumentIsBusy;

        public event PropertyChangedEventHandler PropertyChanged;

        public MercuryNodeRole Role => MercuryNodeRole.Cortex;
        public bool IsOnline => true;
        public float SamplingInterval { get; set; } = 1f;
        public float PoissonRatio { get; set; } = 0.3f;

        public bool InstrumentIsBusy
        {
            get { return _instrumentIsBusy; }
            set
            {
                _instrumentIsBusy = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(InstrumentIsBusy)));
            }
        }
    }
}
