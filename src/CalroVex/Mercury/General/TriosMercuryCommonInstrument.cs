/*
 * Adapts a Mercury instrument link to the IInstrument interface: online state and user level come
 * from the access record given at construction, Connect goes to the wrapped instrument, and debug
 * messages go to the trace log.
 */
using CalroVex.CommonComponents.ResultsHandler.InstrumentGeneral;
using CalroVex.InstrumentSupport;
using CalroVex.MercuryCommonNotificationService;

namespace CalroVex.Mercury.General
{
    /// <summary>
    /// An instrument of the Mercury family, reached through its Mercury link.
    /// </summary>
    public abstract class TriosMercuryCommonInstrument : IInstrument
    {
        readonly INST_ACCESS _access;

        /// <summary>
        /// Both arguments are stored as given, with no null check.
        /// </summary>
        protected TriosMercuryCommonInstrument(INST_ACCESS access, IMercuryInstrument mercuryInstrument)
        {
            _access = access;
            TheMercuryInstrument = mercuryInstrument;
        }

        public IMercuryInstrument TheMercuryInstrument { get; }
        public INotificationService TheNotificationService { get; } = new TraceNotificationService();
        /// <summary>
        /// Online is the inverse of the access record's offline flag, read again on each call.
        /// </summary>
        public bool IsOnline => !_access.offline;
        public UserLevels UserLevel => _access.userLevel;
        public abstract InstrumentType InstrumentType { get; }

        public bool Connect()
        {
            return TheMercuryInstrument.Connect();
        }

        public string GasSourceTypeToUserString(MercurySourceTwoGasType gas)
        {
            return LocalizedEnums.GasSourceTypeToUserString(gas);
        }
    }
}
