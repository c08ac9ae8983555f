namespace CalroVex.ThermalCommon.Calibration
{
    /// <summary>
    /// What an automatic calibration run asks the calibration document to do when it opens.
    /// </summary>
    public enum AutoCalAction
    {
        None,
        Apply
    }
}
