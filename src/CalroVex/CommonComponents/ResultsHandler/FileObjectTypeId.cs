namespace CalroVex.CommonComponents.ResultsHandler
{
    /// <summary>
    /// The object type ids of results files.
    /// </summary>
    public enum FileObjectTypeId : short
    {
        QTMAExperiment = 40,
        QTmaCalAnalysis = 41
    }
}
