namespace CalroVex.CommonComponents.ResultsHandler
{
    /// <summary>
    /// The sample details of a results file.
    /// </summary>
    public class SampleInformation
    {
        public string Name { get; set; }
        public string Operator { get; set; }
        public string Project { get; set; }
        public string Notes { get; set; }
    }
}
