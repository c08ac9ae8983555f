namespace CalroVex.MercuryCommonNotificationService
{
    /// <summary>
    /// The instrument's notification log.
    /// </summary>
    public interface INotificationService
    {
        void LogDebugMessage(string message, bool showDialog);
    }
}
