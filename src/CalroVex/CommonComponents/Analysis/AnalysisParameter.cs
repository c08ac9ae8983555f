using System;

namespace CalroVex.CommonComponents.Analysis
{
    /// <summary>
    /// A limit or a result of an analysis step.
    /// </summary>
    public class AnalysisParameter
    {
        public AnalysisParameter(Guid scalarId)
        {
            Scalar = new AnalysisScalar(scalarId);
        }

        public AnalysisScalar Scalar { get; }
        public double Value { get; set; } = double.NaN;
    }

    /// <summary>
    /// The id of what an analysis parameter holds.
    /// </summary>
    public class AnalysisScalar
    {
        public AnalysisScalar(Guid id)
        {
            Id = id;
        }

        public Guid Id { get; }
    }
}
