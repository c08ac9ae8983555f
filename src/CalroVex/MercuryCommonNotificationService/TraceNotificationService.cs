using System.Diagnostics;

namespace CalroVex.MercuryCommonNotificationService
{
    /// <summary>
    /// Writes the instrument's debug messages to the trace log.
    /// </summary>
    public class TraceNotificationService : INotificationService
    {
        public void LogDebugMessage(string message, bool showDialog)
        {
            Trace.WriteLine(message);
        }
    }
}
