namespace CalroVex.CommonComponents.ResultsHandler.InstrumentGeneral
{
    public enum InstrumentType
    {
        Q350TMA,
        Q400TMA,
        Q800TMA,
        Q2000TMA,
        TRIOS_TMA
    }

    /// <summary>
    /// The user level an instrument connection is made with.
    /// </summary>
    public enum UserLevels
    {
        No_Preference,
        Operator,
        Administrator
    }
}
