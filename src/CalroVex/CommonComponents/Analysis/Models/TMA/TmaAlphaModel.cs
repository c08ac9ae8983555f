namespace CalroVex.CommonComponents.Analysis.Models.TMA
{
    /// <summary>
    /// An alpha (CTE) analysis of the normalised dimension change (%) against temperature (°C).
    /// Its one output is alpha in µm/(m·°C).
    /// </summary>
    public abstract class TmaAlphaModel : AnalysisModel
    {
        /// <summary>A slope in %/°C is this many µm/(m·°C).</summary>
        protected const double AlphaPerPercentSlope = 1e4;

        protected TmaAlphaModel(int limitCount)
            : base(limitCount, AnalysisScalarIds.Alpha)
        {
        }

        /// <summary>
        /// The y value at x, interpolated between the two points around it; NaN outside the data.
        /// </summary>
        protected static double ValueAt(double[] x, double[] y, double at)
        {
            for (int i = 0; i + 1 < x.Length; i++)
            {
                if ((x[i] <= at && at <= x[i + 1]) || (x[i + 1] <= at && at <= x[i]))
                    return x[i + 1] == x[i] ? y[i] : y[i] + (y[i + 1] - y[i]) * (at - x[i]) / (x[i + 1] - x[i]);
            }
            return double.NaN;
        }

        protected bool SetAlpha(double slope)
        {
            OutputParameters[0].Value = slope * AlphaPerPercentSlope;
            return !double.IsNaN(slope) && !double.IsInfinity(slope);
        }
    }
}
