using System.Globalization;

namespace CalroVex.CommonComponents.General
{
    /// <summary>
    /// Formats numbers for display in the current culture, so that the text parses back.
    /// </summary>
    public static class DoubleFormatter
    {
        public enum DoubleFormat
        {
            /// <summary>Rounded to the decimals, without trailing zeros.</summary>
            Best,
            /// <summary>Always the given number of decimals.</summary>
            Fixed
        }

        /// <summary>
        /// Text longer than maxLength characters falls back to exponential notation.
        /// </summary>
        public static string Format(double value, DoubleFormat format, int maxLength, int decimals, bool groupDigits = false)
        {
            string text = format == DoubleFormat.Best
                ? value.ToString("0." + new string('#', decimals), CultureInfo.CurrentCulture)
                : value.ToString((groupDigits ? "N" : "F") + decimals, CultureInfo.CurrentCulture);
            return text.Length > maxLength ? value.ToString("E" + decimals, CultureInfo.CurrentCulture) : text;
        }
    }
}
