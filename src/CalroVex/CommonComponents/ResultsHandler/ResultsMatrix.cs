using System;
using System.Collections.Generic;

namespace CalroVex.CommonComponents.ResultsHandler
{
    /// <summary>
    /// The signals of a zone, one column of points per variable id.
    /// </summary>
    public class ResultsMatrix
    {
        readonly Dictionary<Guid, double[]> _columns = new Dictionary<Guid, double[]>();

        public bool ContainsVariable(Guid variable)
        {
            return _columns.ContainsKey(variable);
        }

        public double[] GetColumn(Guid variable)
        {
            return _columns[variable];
        }

        public void SetColumn(Guid variable, double[] values)
        {
            _columns[variable] = values;
        }
    }
}
