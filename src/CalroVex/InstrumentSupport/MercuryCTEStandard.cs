/*
 * Holds a CTE reference standard, set as a whole through the constructor; everything but Type can
 * be changed afterwards. The table maps temperature to reference CTE. The dictionary is stored by
 * reference, so the caller's dictionary and the standard share it until Sort replaces it.
 */
using System.Collections.Generic;
using System.Linq;

namespace CalroVex.InstrumentSupport
{
    /// <summary>
    /// A CTE reference standard: its temperature limits, its analysis and its table of reference
    /// CTE by temperature.
    /// </summary>
    public class MercuryCTEStandard : MercuryStandard
    {
        /// <summary>
        /// Mind the parameter order: the high limit comes before the low one, and the upper
        /// analysis limit before the lower one.
        /// </summary>
        public MercuryCTEStandard(DefaultStandardsEnum type, string name, float highTempLimit, float lowTempLimit,
            Dictionary<float, float> temperatureCteDict, CTEAnalysisModelSelection analysisSelection,
            float upperAnalysisLimit, float lowerAnalysisLimit, float singleAnalysisPoint)
        {
            Type = type;
            UserName = name;
            HighTempLimit = highTempLimit;
            LowTempLimit = lowTempLimit;
            TemperatureCteDict = temperatureCteDict;
            AnalysisSelection = analysisSelection;
            UpperAnalysisLimit = upperAnalysisLimit;
            LowerAnalysisLimit = lowerAnalysisLimit;
            SingleAnalysisPoint = singleAnalysisPoint;
        }

        public DefaultStandardsEnum Type { get; }
        public float HighTempLimit { get; set; }
        public float LowTempLimit { get; set; }
        public Dictionary<float, float> TemperatureCteDict { get; set; }
        public CTEAnalysisModelSelection AnalysisSelection { get; set; }
        public float UpperAnalysisLimit { get; set; }
        public float LowerAnalysisLimit { get; set; }
        public float SingleAnalysisPoint { get; set; }

        /// <summary>
        /// Orders the table by temperature.
        /// </summary>
        public void Sort()
        {
            // Builds a new dictionary by inserting the pairs in ascending key order, e.g. {50:
            // 2.3, 25: 2.2} becomes {25: 2.2, 50: 2.3}. Any other holder of the old dictionary
            // keeps the old order.
            TemperatureCteDict = TemperatureCteDict.OrderBy(pair => pair.Key).ToDictionary(pair => pair.Key, pair => pair.Value);
        }
    }
}
