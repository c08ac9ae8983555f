/*
 * Fits two tangents and writes where they cross to the two outputs, x then y.
 * AnalysisModel.Calculate calls Compute with the zone's x and y columns.
 */
namespace CalroVex.CommonComponents.Analysis.Models
{
    /// <summary>
    /// The onset: where the baseline tangent, fitted between limits 0 and 1, meets the tangent at
    /// the steepest point between limits 2 and 3. Its state is Complete once computed.
    /// </summary>
    public class Onset2Model : AnalysisModel
    {
        /// <summary>
        /// Four limits, read as the x ranges [0, 1] and [2, 3], with outputs OnsetX then OnsetY.
        /// </summary>
        public Onset2Model()
            : base(4, AnalysisScalarIds.OnsetX, AnalysisScalarIds.OnsetY)
        {
        }

        protected override AnalysisStepState CalculatedState => AnalysisStepState.Complete;

        protected override bool Compute(double[] x, double[] y)
        {
            if (!FitLine(x, y, LimitParameters[0].Value, LimitParameters[1].Value, out double baseSlope, out double baseIntercept))
                return false;
            int steepest = -1;
            double steepSlope = 0;
            for (int i = 0; i + 1 < x.Length; i++)
            {
                // Skips a segment that starts below limit 2, ends above limit 3, or has no change
                // in x, since that would divide by zero.
                if (x[i] < LimitParameters[2].Value || x[i + 1] > LimitParameters[3].Value || x[i + 1] == x[i])
                    continue;
                double slope = (y[i + 1] - y[i]) / (x[i + 1] - x[i]);
                // Compares absolute slopes, so a falling signal is found as well as a rising one;
                // on a tie the first segment is kept.
                if (steepest < 0 || System.Math.Abs(slope) > System.Math.Abs(steepSlope))
                {
                    steepest = i;
                    steepSlope = slope;
                }
            }
            // Parallel tangents never meet.
            if (steepest < 0 || steepSlope == baseSlope)
                return false;
            double steepIntercept = y[steepest] - steepSlope * x[steepest];
            // For example, baseline y = 0.1x + 1 and steep tangent y = 2x - 37 give onsetX = (-37
            // - 1) / (0.1 - 2) = 20 and onsetY = 3.
            double onsetX = (steepIntercept - baseIntercept) / (baseSlope - steepSlope);
            OutputParameters[0].Value = onsetX;
            OutputParameters[1].Value = baseSlope * onsetX + baseIntercept;
            return true;
        }
    }
}
