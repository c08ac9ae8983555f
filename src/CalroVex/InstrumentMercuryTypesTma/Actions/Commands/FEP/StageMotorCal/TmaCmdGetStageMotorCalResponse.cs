using System.IO;

namespace CalroVex.InstrumentMercuryTypesTma.Actions.Commands.FEP.StageMotorCal
{
    /// <summary>
    /// The shuttle (stage motor) calibration: float64 slope (µm per step), then float64 offset (µm).
    /// </summary>
    public class TmaCmdGetStageMotorCalResponse : TmaMessage
    {
        public double Slope { get; private set; }
        public double Offset { get; private set; }

        protected override void Read(BinaryReader reader)
        {
            Slope = reader.ReadDouble();
            Offset = reader.ReadDouble();
        }
    }
}
