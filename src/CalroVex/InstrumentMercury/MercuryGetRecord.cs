using System.Collections.Generic;

namespace CalroVex.InstrumentMercury
{
    /// <summary>
    /// The instrument's answer to a get command, as kept in a results file: the command's
    /// substatus and the answer's bytes (4 header bytes, then the message).
    /// </summary>
    public class MercuryGetRecord
    {
        public uint Substatus { get; set; }
        public List<byte> Data { get; set; } = new List<byte>();
    }
}
