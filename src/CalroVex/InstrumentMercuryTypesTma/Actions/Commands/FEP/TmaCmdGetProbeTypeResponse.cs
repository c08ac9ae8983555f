using System.IO;

namespace CalroVex.InstrumentMercuryTypesTma.Actions.Commands.FEP
{
    /// <summary>
    /// The probe type: an int32 ProbeTypeEnum.
    /// </summary>
    public class TmaCmdGetProbeTypeResponse : TmaMessage
    {
        public ProbeTypeEnum ProbeType { get; private set; }

        protected override void Read(BinaryReader reader)
        {
            ProbeType = (ProbeTypeEnum)reader.ReadInt32();
        }
    }
}
