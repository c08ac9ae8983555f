namespace CalroVex.CommonComponents.ResultsHandler.InstrumentGeneral
{
    /// <summary>
    /// How the host asks for an instrument: the model name, offline or online, and the user level.
    /// </summary>
    public class INST_ACCESS
    {
        public string type;
        public bool offline;
        public UserLevels userLevel;
    }
}
