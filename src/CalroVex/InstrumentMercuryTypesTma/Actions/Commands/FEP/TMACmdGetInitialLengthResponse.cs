using System.IO;

namespace CalroVex.InstrumentMercuryTypesTma.Actions.Commands.FEP
{
    /// <summary>
    /// The sample's initial length: a float64 in µm.
    /// </summary>
    public class TMACmdGetInitialLengthResponse : TmaMessage
    {
        public double InitalLengthMicroMeter { get; private set; }

        protected override void Read(BinaryReader reader)
        {
            InitalLengthMicroMeter = reader.ReadDouble();
        }
    }
}
