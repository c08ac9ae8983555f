/*
 * Holds one untyped value of a ScalarPool. Setting it notifies this scalar's listeners first and
 * then the pool, which raises ScalarChanged with the id.
 */
using System;
using System.Globalization;

namespace CalroVex.CommonComponents.ResultsHandler
{
    /// <summary>
    /// One value of the scalar pool. A scalar that was never set reads as 0.
    /// </summary>
    public class Scalar
    {
        readonly ScalarPool _pool;
        object _value;

        internal Scalar(Guid id, ScalarPool pool)
        {
            Id = id;
            _pool = pool;
        }

        public event EventHandler ValueChanged;

        public Guid Id { get; }

        public void SetValue(object value)
        {
            _value = value;
            // Raised on every set, even when the value is unchanged.
            ValueChanged?.Invoke(this, EventArgs.Empty);
            _pool.OnScalarChanged(Id);
        }

        public double GetDouble()
        {
            // Uses the invariant culture, so a stored "1.5" reads as 1.5 in any culture.
            return Convert.ToDouble(_value, CultureInfo.InvariantCulture);
        }

        public int GetInt()
        {
            return Convert.ToInt32(_value, CultureInfo.InvariantCulture);
        }
    }
}
