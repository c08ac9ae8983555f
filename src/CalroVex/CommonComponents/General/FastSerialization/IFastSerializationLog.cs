namespace CalroVex.CommonComponents.General.FastSerialization
{
    /// <summary>
    /// The log a results file loader writes its problems to.
    /// </summary>
    public interface IFastSerializationLog
    {
        void Log(string message);
    }
}
