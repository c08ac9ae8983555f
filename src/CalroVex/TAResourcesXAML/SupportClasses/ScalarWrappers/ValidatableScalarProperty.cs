using System;
using System.ComponentModel;
using System.Globalization;
using CalroVex.CommonComponents.ResultsHandler;
using CalroVex.ThermalResources.Properties;

namespace CalroVex.TAResourcesXAML.SupportClasses.ScalarWrappers
{
    /// <summary>
    /// Edits a scalar as text. A number within the range is rounded to the decimals and stored;
    /// anything else is refused and Error says why. It has no WPF types, so it is compiled into the
    /// module rather than into the TAResourcesXAML library.
    /// </summary>
    public class ValidatableScalarProperty : INotifyPropertyChanged, IDataErrorInfo, IDisposable
    {
        readonly Scalar _scalar;
        readonly double _minimum;
        readonly double _maximum;
        readonly int _decimals;
        string _error;

        public ValidatableScalarProperty(Scalar scalar, double minimum, double maximum, int decimals)
        {
            _scalar = scalar;
            _minimum = minimum;
            _maximum = maximum;
            _decimals = decimals;
            _scalar.ValueChanged += Scalar_ValueChanged;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public double DoubleValue => _scalar.GetDouble();

        public string Value
        {
            get { return DoubleValue.ToString("F" + _decimals, CultureInfo.CurrentCulture); }
            set
            {
                if (double.TryParse(value, NumberStyles.Float, CultureInfo.CurrentCulture, out double number) && number >= _minimum && number <= _maximum)
                {
                    Error = null;
                    _scalar.SetValue(Math.Round(number, _decimals));
                }
                else
                {
                    Error = string.Format(Resources.RangeError, _minimum, _maximum);
                }
            }
        }

        public string Error
        {
            get { return _error; }
            private set { _error = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Error))); }
        }

        public string this[string columnName] => columnName == nameof(Value) ? Error : null;

        void Scalar_ValueChanged(object sender, EventArgs e)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Value)));
        }

        public void Dispose()
        {
            _scalar.ValueChanged -= Scalar_ValueChanged;
        }
    }
}
