namespace CalroVex.CommonComponents.Analysis.Models.TMA
{
    /// <summary>
    /// Alpha at temperature X1 (limit 0): the slope between the neighbours of the point nearest X1.
    /// </summary>
    public class AlphaX1Model : TmaAlphaModel
    {
        public AlphaX1Model()
            : base(1)
        {
        }

        protected override bool Compute(double[] x, double[] y)
        {
            if (x.Length < 2)
                return false;
            int nearest = 0;
            for (int i = 1; i < x.Length; i++)
            {
                if (System.Math.Abs(x[i] - LimitParameters[0].Value) < System.Math.Abs(x[nearest] - LimitParameters[0].Value))
                    nearest = i;
            }
            int before = System.Math.Max(nearest - 1, 0);
            int after = System.Math.Min(nearest + 1, x.Length - 1);
            return SetAlpha((y[after] - y[before]) / (x[after] - x[before]));
        }
    }
}
