namespace CalroVex.InstrumentSupport.TrayAndPans
{
    /// <summary>A sample pan.</summary>
    public interface IThermalPan
    {
    }
}
