using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace CalroVex.CommonComponents.General
{
    /// <summary>
    /// Reads a matrix of the given number of columns from a CSV file, or from the clipboard's text.
    /// Values are separated by commas, semicolons or tabs and use a period as decimal point; lines
    /// that are not all numbers, such as a header, are skipped.
    /// </summary>
    public class MatrixFromFile
    {
        public MatrixFromFile(int columnCount)
            : this(Clipboard.GetText().Split('\n'), columnCount)
        {
        }

        public MatrixFromFile(string fileName, int columnCount)
            : this(File.ReadAllLines(fileName), columnCount)
        {
        }

        MatrixFromFile(IEnumerable<string> lines, int columnCount)
        {
            var rows = new List<double[]>();
            foreach (string line in lines)
            {
                string[] fields = line.Split(new[] { ',', ';', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                var row = new double[fields.Length];
                bool numbers = fields.Length > 0;
                for (int i = 0; i < fields.Length && numbers; i++)
                    numbers = double.TryParse(fields[i].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out row[i]);
                if (numbers)
                    rows.Add(row);
            }
            IsValid = rows.Count > 0 && rows.TrueForAll(row => row.Length == columnCount);
            Matrix = new TAMatrix(rows.Count, IsValid ? columnCount : 0);
            for (int r = 0; IsValid && r < rows.Count; r++)
                for (int c = 0; c < columnCount; c++)
                    Matrix[r, c] = rows[r][c];
        }

        public bool IsValid { get; }
        public TAMatrix Matrix { get; }
    }
}
