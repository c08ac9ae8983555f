using System;
using System.IO;
using CalroVex.InstrumentMercury;

namespace TmaUI.Tests
{
    /// <summary>Builds the get records of a results file: 4 header bytes, then the message.</summary>
    public static class Records
    {
        public static MercuryGetRecord Get(uint substatus, Action<BinaryWriter> write)
        {
            var stream = new MemoryStream();
            using (var writer = new BinaryWriter(stream))
            {
                writer.Write(0);
                write(writer);
            }
            return new MercuryGetRecord { Substatus = substatus, Data = new System.Collections.Generic.List<byte>(stream.ToArray()) };
        }
    }
}
