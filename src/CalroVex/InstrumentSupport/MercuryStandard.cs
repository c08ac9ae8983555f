namespace CalroVex.InstrumentSupport
{
    /// <summary>
    /// A calibration standard: its name and reference temperature.
    /// </summary>
    public class MercuryStandard
    {
        public string UserName { get; set; }
        public float UserTemperature { get; set; }
        public bool ReadOnly { get; set; }
    }
}
