using System;

namespace CalroVex.CommonComponents.Analysis
{
    /// <summary>
    /// The signals an analysis runs on: 0 is the x signal, 1 the y signal.
    /// </summary>
    public class AnalysisVariables
    {
        readonly Guid[] _variables = new Guid[2];

        public AnalysisVariables(AnalysisAxesType axesType)
        {
            AxesType = axesType;
        }

        public AnalysisAxesType AxesType { get; }

        public Guid this[int index]
        {
            get { return _variables[index]; }
            set { _variables[index] = value; }
        }
    }
}
