namespace CalroVex.Utils
{
    /// <summary>
    /// A document the host has open. The host hands in its documents; the module only tests them
    /// for the interfaces it needs.
    /// </summary>
    public interface IAppDoc
    {
    }
}
