/*
 * Hosts the temperature calibration content as a WPF user control. It owns a view model built from
 * the supplied document and exposes it through ViewModel, whose setter raises PropertyChanged.
 * Dispose hands disposal on to that view model.
 */
using System.Windows.Controls;
using System.ComponentModel;
using CalroVex.Mercury.TMAUI;
using CalroVex.Utils;

namespace CalroVex.Mercury.TmaUI.CalibrationDocuments.TemperatureCal
{
    public partial class TempCalView : UserControl
    {
        #region TempCalViewModel
        private CalroVex.Mercury.TMAUI.CalibrationDocuments.TemperatureCalCal.TempCalViewModel _viewModel;
        public CalroVex.Mercury.TMAUI.CalibrationDocuments.TemperatureCalCal.TempCalViewModel ViewModel
        {
            get { return _viewModel; }
            set
            {
                _viewModel = value;
                OnPropertyChanged("ViewModel");
            }
        }
        #endregion

        #region Default Constructor    

        public TempCalView(IAppDoc doc)
        {
            // The view model is created before InitializeComponent so that it is in place while
            // the XAML content is built.
            this.ViewModel = new CalroVex.Mercury.TMAUI.CalibrationDocuments.TemperatureCalCal.TempCalViewModel(doc);
            InitializeComponent();
        }
        #endregion
        #region INotifyPropertyChanged Interface
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The delegate is copied to a local so that a handler removed between the null check
            // and the call cannot cause a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
        #region IDELETABLE
        public void Dispose()
        {
            // Releases the view model that this view created in its constructor.
            ViewModel.Dispose();
        }
        #endregion
    }
}
