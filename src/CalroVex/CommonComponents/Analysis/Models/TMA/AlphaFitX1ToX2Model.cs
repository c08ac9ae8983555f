namespace CalroVex.CommonComponents.Analysis.Models.TMA
{
    /// <summary>
    /// Alpha from the least-squares slope of the signal between X1 (limit 0) and X2 (limit 1).
    /// </summary>
    public class AlphaFitX1ToX2Model : TmaAlphaModel
    {
        public AlphaFitX1ToX2Model()
            : base(2)
        {
        }

        protected override bool Compute(double[] x, double[] y)
        {
            FitLine(x, y, LimitParameters[0].Value, LimitParameters[1].Value, out double slope, out double intercept);
            return SetAlpha(slope);
        }
    }
}
