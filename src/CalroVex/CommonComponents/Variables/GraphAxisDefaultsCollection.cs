using System;
using System.Collections.Generic;

namespace CalroVex.CommonComponents.Variables
{
    public enum AxisKey
    {
        X,
        Y1
    }

    /// <summary>
    /// The variable a new graph shows on each axis.
    /// </summary>
    public class GraphAxisDefaultsCollection : Dictionary<AxisKey, Guid>
    {
        public void AddVariable(AxisKey axis, Guid variable)
        {
            this[axis] = variable;
        }
    }
}
