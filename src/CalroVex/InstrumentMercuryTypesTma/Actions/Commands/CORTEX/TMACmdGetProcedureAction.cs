using System.IO;

namespace CalroVex.InstrumentMercuryTypesTma.Actions.Commands.CORTEX
{
    /// <summary>
    /// The procedure: its setup section, three float32 sample sizes (mm).
    /// </summary>
    public class TMACmdGetProcedureAction : TmaMessage
    {
        public object SetupSection { get; private set; }

        protected override void Read(BinaryReader reader)
        {
            SetupSection = new TMASetupSectionData
            {
                SampleSizeParam1 = reader.ReadSingle(),
                SampleSizeParam2 = reader.ReadSingle(),
                SampleSizeParam3 = reader.ReadSingle()
            };
        }
    }
}
