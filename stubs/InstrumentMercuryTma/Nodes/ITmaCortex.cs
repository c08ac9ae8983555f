// Stand-in for the Mercury TMA instrument (the device and the link to it), which is not available
// here: the nodes keep their settings in memory and the device answers connections itself.
using System.ComponentModel;
using CalroVex.InstrumentSupport;

namespace CalroVex.InstrumentMercuryTma.Nodes
{
    /// <summary>The TMA's controller node.</summary>
    public interface ITmaCortex : IMercuryNode, INotifyPropertyChanged
    {
        float SamplingInterval { get; set; }
        float PoissonRatio { get; set; }
        bool InstrumentIsBusy { get; }
    }
}
