using System;
using System.Collections.Generic;
using CalroVex.CommonComponents.ResultsHandler;

namespace CalroVex.CommonComponents.Analysis
{
    /// <summary>
    /// An analysis of a zone's y signal against its x signal between limits. Calculate computes
    /// the results and raises StateChanged.
    /// </summary>
    public abstract class AnalysisModel : IAnalysisModel
    {
        ResultsZone _zone;
        AnalysisVariables _variables;

        protected AnalysisModel(int limitCount, params Guid[] outputIds)
        {
            for (int i = 0; i < limitCount; i++)
                Step.LimitParameters.Add(new AnalysisParameter(Guid.Empty));
            foreach (Guid id in outputIds)
                Step.OutputParameters.Add(new AnalysisParameter(id));
        }

        public event EventHandler<AnalysisModelStateChangedEventArgs> StateChanged;

        public AnalysisStep Step { get; } = new AnalysisStep();
        public List<AnalysisParameter> LimitParameters => Step.LimitParameters;
        public List<AnalysisParameter> OutputParameters => Step.OutputParameters;
        public AnalysisStepState State { get; private set; }
        public Guid InputZoneId => _zone == null ? Guid.Empty : _zone.Id;
        public bool EditingDisabled { get; set; }

        /// <summary>The state a successful calculation leaves.</summary>
        protected virtual AnalysisStepState CalculatedState => AnalysisStepState.Valid;

        public void SetInputData(object owner, ResultsZone zone, object xRange, object yRange, AnalysisVariables variables)
        {
            _zone = zone;
            _variables = variables;
        }

        public void Calculate()
        {
            bool calculated = _zone != null && _zone.Matrix.ContainsVariable(_variables[0]) && _zone.Matrix.ContainsVariable(_variables[1])
                && Compute(_zone.Matrix.GetColumn(_variables[0]), _zone.Matrix.GetColumn(_variables[1]));
            State = calculated ? CalculatedState : AnalysisStepState.Failed;
            StateChanged?.Invoke(this, new AnalysisModelStateChangedEventArgs(this));
        }

        /// <summary>
        /// Sets the output parameters from the points; false when they cannot be computed.
        /// </summary>
        protected abstract bool Compute(double[] x, double[] y);

        /// <summary>
        /// The least-squares line through the points with x from low to high; false with fewer
        /// than two such points.
        /// </summary>
        protected static bool FitLine(double[] x, double[] y, double low, double high, out double slope, out double intercept)
        {
            double n = 0, sx = 0, sy = 0, sxx = 0, sxy = 0;
            for (int i = 0; i < x.Length; i++)
            {
                if (x[i] < low || x[i] > high)
                    continue;
                n++;
                sx += x[i];
                sy += y[i];
                sxx += x[i] * x[i];
                sxy += x[i] * y[i];
            }
            double denominator = n * sxx - sx * sx;
            slope = denominator == 0 ? double.NaN : (n * sxy - sx * sy) / denominator;
            intercept = (sy - slope * sx) / n;
            return n >= 2 && denominator != 0;
        }
    }
}
