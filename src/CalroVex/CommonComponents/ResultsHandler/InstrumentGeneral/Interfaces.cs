/*
 * The factory builds an instrument from an INST_ACCESS request, and host objects expose the
 * instrument they hold.
 */
namespace CalroVex.CommonComponents.ResultsHandler.InstrumentGeneral
{
    public interface IInstrument
    {
        bool IsOnline { get; }
        InstrumentType InstrumentType { get; }
    }

    public interface IHasInstrument
    {
        IInstrument Instrument { get; }
    }

    public interface IInstrumentFactory
    {
        IInstrument CreateInstrument(INST_ACCESS instAccess);
    }
}
