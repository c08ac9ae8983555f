// Stand-in for the Mercury TMA instrument (the device and the link to it), which is not available
// here: the nodes keep their settings in memory and the device answers connections itself.
using System.Collections.Generic;
using CalroVex.InstrumentMercuryTma.Nodes;
using CalroVex.InstrumentSupport;
using CalroVex.MercuryDeviceSupport;

namespace CalroVex.InstrumentMercuryTma
{
    /// <summary>
    /// The link to one TMA device. A device takes one master connection at a time; later
    /// connections are non-master until the master disconnects. A device that is switched off
    /// refuses connections; devices are on unless a test switches one off.
    /// </summary>
    public class MercuryTmaInstrument : IMercuryInstrument
    {
        static readonly Dictionary<string, MercuryTmaInstrument> Masters = new Dictionary<string, MercuryTmaInstrument>();
        static readonly HashSet<string> SwitchedOff = new HashSet<string>();
        readonly string _deviceName;

        public MercuryTmaInstrument(string deviceName)
        {
            _deviceName = deviceName;
            Nodes = new List<IMercuryNode> { GDM, Cortex, FEP };
        }

        public TMAGDMNode GDM { get; } = new TMAGDMNode();
        public TMACortexNode Cortex { get; } = new TMACortexNode();
        public IMercuryFEP FEP { get; } = new TMAFEPNode();
        public IEnumerable<IMercuryNode> Nodes { get; }
        public bool IsConnected { get; private set; }
        public ConnectAs ConnectedAs { get; private set; } = ConnectAs.CONNECT_AS_NON_MASTER;

        public static void SetDevicePower(string deviceName, bool on)
        {
            if (on)
                SwitchedOff.Remove(deviceName);
            else
                SwitchedOff.Add(deviceName);
        }

        public bool Connect()
        {
            if (SwitchedOff.Contains(_deviceName))
                return false;
            lock (Masters)
            {
                if (!Masters.ContainsKey(_deviceName))
                    Masters[_deviceName] = this;
                ConnectedAs = Masters[_deviceName] == this ? ConnectAs.CONNECT_AS_MASTER : ConnectAs.CONNECT_AS_NON_MASTER;
            }
            IsConnected = true;
            return true;
        }

        public void Disconnect()
        {
            lock (Masters)
            {
                if (Masters.TryGetValue(_deviceName, out MercuryTmaInstrument master) && master == this)
                    Masters.Remove(_deviceName);
            }
            IsConnected = false;
            ConnectedAs = ConnectAs.CONNECT_AS_NON_MASTER;
        }
    }
}
