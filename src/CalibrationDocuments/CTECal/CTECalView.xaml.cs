/*
 * Hosts the CTE calibration content as a WPF user control. The constructor builds a view model
 * from the supplied document and exposes it through ViewModel, whose setter raises PropertyChanged
 * with the property name.
 */
using System.Windows.Controls;
using System.ComponentModel;
using CalroVex.Mercury.TMAUI;
using CalroVex.Utils;

namespace CalroVex.Mercury.TmaUI.CalibrationDocuments.CTECal
{
    public partial class CteCalView : UserControl
    {
        #region CTECalViewModel
        private CalroVex.Mercury.TMAUI.CalibrationDocuments.CTECal.CTECalViewModel _viewModel;
        public CalroVex.Mercury.TMAUI.CalibrationDocuments.CTECal.CTECalViewModel ViewModel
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

        public CteCalView(IAppDoc doc)
        {
            // The view model is assigned before InitializeComponent so that it already exists
            // while the XAML content is being built.
            this.ViewModel = new CalroVex.Mercury.TMAUI.CalibrationDocuments.CTECal.CTECalViewModel(doc);
            InitializeComponent();
        }
        #endregion
        #region INotifyPropertyChanged Interface
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The delegate is copied to a local so that a handler removed on another thread
            // between the check and the call cannot cause a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
