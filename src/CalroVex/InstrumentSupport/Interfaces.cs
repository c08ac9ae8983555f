using System.Collections.Generic;
using CalroVex.MercuryDeviceSupport;

namespace CalroVex.InstrumentSupport
{
    /// <summary>The link to a Mercury instrument.</summary>
    public interface IMercuryInstrument
    {
        bool IsConnected { get; }
        ConnectAs ConnectedAs { get; }
        IEnumerable<IMercuryNode> Nodes { get; }
        IMercuryFEP FEP { get; }
        bool Connect();
    }

    /// <summary>A node of a Mercury instrument.</summary>
    public interface IMercuryNode
    {
        MercuryNodeRole Role { get; }
        bool IsOnline { get; }
    }

    /// <summary>The front-end processor node, which takes the calibrations.</summary>
    public interface IMercuryFEP : IMercuryNode
    {
        bool SetCalibration(object calibration, object userState);
    }

    /// <summary>The gas delivery module.</summary>
    public interface IMercuryGDM : IMercuryNode
    {
        MercurySourceTwoGasType Gas1Type { get; set; }
        MercurySourceTwoGasType Gas2Type { get; set; }
        bool StopOnFlowRateError { get; set; }
    }
}
