using System;

namespace CalroVex.CommonComponents.Variables
{
    /// <summary>
    /// The ids of the common signals.
    /// </summary>
    public static class VariableConstants
    {
        public static readonly Guid Temperature = new Guid("b9cd1971-57cf-460b-9e91-88d14388963f");
    }
}
