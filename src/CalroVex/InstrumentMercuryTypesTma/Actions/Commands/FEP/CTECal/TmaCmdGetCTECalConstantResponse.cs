using System.IO;

namespace CalroVex.InstrumentMercuryTypesTma.Actions.Commands.FEP.CTECal
{
    /// <summary>
    /// The CTE calibration constant the instrument applies: a float64.
    /// </summary>
    public class TmaCmdGetCTECalConstantResponse : TmaMessage
    {
        public double CTEConstant { get; private set; }

        protected override void Read(BinaryReader reader)
        {
            CTEConstant = reader.ReadDouble();
        }
    }
}
