namespace CalroVex.MercuryDeviceSupport
{
    /// <summary>A procedure as the instrument holds it.</summary>
    public interface IMercuryProcedure
    {
    }

    /// <summary>An item sent to the instrument.</summary>
    public interface IInstrumentItem
    {
    }
}
