namespace CalroVex.Mercury.General
{
    /// <summary>
    /// Gives the sample details of a document as text.
    /// </summary>
    public interface IPrintSampleText
    {
        string GetSampleText();
    }
}
