namespace CalroVex.MercuryDeviceSupport
{
    /// <summary>How a connection to the instrument was made: only one may be the master.</summary>
    public enum ConnectAs
    {
        CONNECT_AS_MASTER,
        CONNECT_AS_NON_MASTER
    }

    public enum MercuryTestMode
    {
        Standard,
        Modulated
    }

    public enum MercuryTestStatus
    {
        Idle,
        Running,
        Complete
    }

    public enum MercuryProcedureType
    {
        Custom
    }

    public enum MercuryPanType
    {
        None
    }
}
