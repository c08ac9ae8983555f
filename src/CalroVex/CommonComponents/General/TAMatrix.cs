/*
 * Stores values in a rectangular array whose size is fixed at construction. MatrixFromFile fills
 * it by index, and a matrix with zero columns holds no values.
 */
namespace CalroVex.CommonComponents.General
{
    /// <summary>
    /// A matrix of numbers, by row and column.
    /// </summary>
    public class TAMatrix
    {
        readonly double[,] _values;

        public TAMatrix(int rowCount, int columnCount)
        {
            _values = new double[rowCount, columnCount];
        }

        public int RowCount => _values.GetLength(0);
        public int ColumnCount => _values.GetLength(1);

        public double this[int row, int column]
        {
            get { return _values[row, column]; }
            set { _values[row, column] = value; }
        }
    }
}
