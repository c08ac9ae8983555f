using System.Linq;
using CalroVex.CommonComponents.Analysis;
using CalroVex.CommonComponents.Analysis.Models.TMA;
using CalroVex.CommonComponents.ResultsHandler;
using CalroVex.CommonComponents.Variables;
using CalroVex.InstrumentSupport;
using CalroVex.InstrumentTriosTma.CalibrationSummaryTma;
using CalroVex.ThermalCommon;

namespace CalroVex.InstrumentTriosTma.CalibrationTransforms
{
    /// <summary>
    /// Computes a CTE calibration run's measured CTE and constant.
    /// </summary>
    public static class TMACteAnalysisHelper
    {
        public static AnalysisModel CreateAnalysisModel(CTEAnalysisModelSelection selection)
        {
            switch (selection)
            {
                case CTEAnalysisModelSelection.AlphaAtOneTemperature:
                    return new AlphaX1Model();
                case CTEAnalysisModelSelection.AlphaBetweenTemperatures:
                    return new AlphaX1ToX2Model();
                case CTEAnalysisModelSelection.LeastSquaresFitOfAlphaBetweenTemperatures:
                    return new AlphaFitX1ToX2Model();
                default:
                    return null;
            }
        }

        /// <summary>
        /// Sets the run's measured CTE from the zone with its standard's analysis over the run's
        /// limits, on the uncalibrated dimension change where the zone has it (the reversing one
        /// for modulated runs). NaN when it cannot be computed.
        /// </summary>
        public static void GenerateTmaCtePoint(CTECalAnalysis data, ResultsZone zone)
        {
            var variables = new AnalysisVariables(AnalysisAxesType.ScatterAnalysisDefault);
            variables[0] = VariableConstants.Temperature;
            variables[1] = data is MTMACTECalAnalysis ? ThermalVariableConstants.NormalizedReversingModulatedDimensionChangeUncalibrated
                : zone != null && zone.Matrix.ContainsVariable(ThermalVariableConstants.NormalizedDimensionChangeUncalibrated)
                    ? ThermalVariableConstants.NormalizedDimensionChangeUncalibrated : ThermalVariableConstants.NormalizedDimensionChange;
            AnalysisModel model = CreateAnalysisModel(data.Standard.AnalysisSelection);
            model.SetInputData(null, zone, null, null, variables);
            if (model is AlphaX1Model)
            {
                model.LimitParameters[0].Value = data.SingleAnalysisLimit;
            }
            else
            {
                model.LimitParameters[0].Value = data.LowerAnalysisLimit;
                model.LimitParameters[1].Value = data.UpperAnalysisLimit;
            }
            model.Calculate();
            data.MeasuredCTE = model.State == AnalysisStepState.Valid ? model.OutputParameters[0].Value : double.NaN;
        }

        /// <summary>
        /// The constant is the standard's reference CTE at the analysis temperature (X1, or the
        /// middle of X1..X2) over the measured CTE.
        /// </summary>
        public static void GenerateCteConstant(CTECalAnalysis data)
        {
            double temperature = data.Standard.AnalysisSelection == CTEAnalysisModelSelection.AlphaAtOneTemperature
                ? data.SingleAnalysisLimit : (data.LowerAnalysisLimit + data.UpperAnalysisLimit) / 2.0;
            data.CTEConstant = ReferenceCte(data.Standard, temperature) / data.MeasuredCTE;
        }

        /// <summary>
        /// The standard's table interpolated at the temperature, held at its end values outside it.
        /// </summary>
        static double ReferenceCte(MercuryCTEStandard standard, double temperature)
        {
            var table = standard.TemperatureCteDict.Where(point => !float.IsNaN(point.Key)).OrderBy(point => point.Key).ToList();
            if (table.Count == 0)
                return double.NaN;
            if (temperature <= table[0].Key)
                return table[0].Value;
            for (int i = 0; i + 1 < table.Count; i++)
            {
                if (temperature <= table[i + 1].Key)
                    return table[i].Value + (table[i + 1].Value - table[i].Value) * (temperature - table[i].Key) / (table[i + 1].Key - table[i].Key);
            }
            return table[table.Count - 1].Value;
        }
    }
}
