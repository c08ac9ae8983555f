using System.Diagnostics;

namespace CalroVex.Utils
{
    /// <summary>
    /// Notifications to the application log.
    /// </summary>
    public static class MainAppNotify
    {
        /// <summary>
        /// Writes a debug message to the trace log without showing a dialog.
        /// </summary>
        public static void NotifyNoDialogDebug(string message)
        {
            Trace.WriteLine(message);
        }
    }
}
