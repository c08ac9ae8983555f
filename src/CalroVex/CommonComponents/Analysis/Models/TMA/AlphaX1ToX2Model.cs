namespace CalroVex.CommonComponents.Analysis.Models.TMA
{
    /// <summary>
    /// Alpha between X1 (limit 0) and X2 (limit 1): the change of the signal between them over
    /// X2 - X1.
    /// </summary>
    public class AlphaX1ToX2Model : TmaAlphaModel
    {
        public AlphaX1ToX2Model()
            : base(2)
        {
        }

        protected override bool Compute(double[] x, double[] y)
        {
            double x1 = LimitParameters[0].Value;
            double x2 = LimitParameters[1].Value;
            return SetAlpha((ValueAt(x, y, x2) - ValueAt(x, y, x1)) / (x2 - x1));
        }
    }
}
