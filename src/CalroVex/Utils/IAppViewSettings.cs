namespace CalroVex.Utils
{
    /// <summary>
    /// The settings a document tab is created with.
    /// </summary>
    public interface IAppViewSettings
    {
    }
}
