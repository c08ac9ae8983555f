/*
 * Fixed ids for the results the analysis models write: onset models use OnsetX and OnsetY, alpha
 * models use Alpha.
 */
using System;

namespace CalroVex.CommonComponents.Analysis
{
    /// <summary>
    /// The ids of the analysis results.
    /// </summary>
    public static class AnalysisScalarIds
    {
        public static readonly Guid OnsetX = new Guid("d5a725cb-1597-4494-87e9-2a962183ed22");
        public static readonly Guid OnsetY = new Guid("d5af9026-17d9-4ee4-9baf-411e6d58d865");
        public static readonly Guid Alpha = new Guid("f30b6dba-7f24-4de0-afb6-2421a000851c");
    }
}
