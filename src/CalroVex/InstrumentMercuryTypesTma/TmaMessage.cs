using System;
using System.Collections.Generic;
using System.IO;

namespace CalroVex.InstrumentMercuryTypesTma
{
    /// <summary>
    /// A TMA message read from its bytes, little-endian, in the order its class documents.
    /// </summary>
    public abstract class TmaMessage
    {
        /// <summary>
        /// False, with the exception, when the bytes do not hold the message.
        /// </summary>
        public bool FromBinary(List<byte> data, int protocolVersion, out Exception ex)
        {
            try
            {
                using (var reader = new BinaryReader(new MemoryStream(data.ToArray())))
                    Read(reader);
                ex = null;
                return true;
            }
            catch (Exception e)
            {
                ex = e;
                return false;
            }
        }

        protected abstract void Read(BinaryReader reader);
    }
}
