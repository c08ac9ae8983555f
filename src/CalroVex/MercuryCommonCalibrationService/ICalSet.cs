namespace CalroVex.MercuryCommonCalibrationService
{
    /// <summary>A set of calibrations.</summary>
    public interface ICalSet
    {
    }
}
