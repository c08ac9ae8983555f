namespace CalroVex.InstrumentTriosTma
{
    /// <summary>The view model of the CTE calibration document.</summary>
    public interface ICTECalViewModel
    {
        string PrintString { get; }
    }

    /// <summary>The view model of the temperature calibration document.</summary>
    public interface ITempCalViewModel
    {
        string PrintString { get; }
    }
}
