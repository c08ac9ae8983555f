using System;

namespace CalroVex.CommonComponents.General
{
    /// <summary>
    /// The progress of a load, in percent.
    /// </summary>
    public class ProgressChangeEventArgs : EventArgs
    {
        public ProgressChangeEventArgs(int percent)
        {
            Percent = percent;
        }

        public int Percent { get; }
    }
}
