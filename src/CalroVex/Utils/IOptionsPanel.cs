namespace CalroVex.Utils
{
    /// <summary>
    /// A page of the host's Options dialog. SaveDataChanges is called when the dialog closes with OK.
    /// </summary>
    public interface IOptionsPanel
    {
        string PanelName { get; }
        bool Validate();
        bool SaveDataChanges(bool allPanelsBeforeSucceeded);
    }
}
