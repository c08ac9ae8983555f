namespace CalroVex.InstrumentMercuryTypesTma
{
    /// <summary>
    /// The setup section of a TMA procedure: the sample's three sizes in mm.
    /// </summary>
    public class TMASetupSectionData
    {
        public float SampleSizeParam1 { get; set; }
        public float SampleSizeParam2 { get; set; }
        public float SampleSizeParam3 { get; set; }
    }
}
