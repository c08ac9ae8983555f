/*
 * A WPF user control that shows a TMA results experiment. Before loading its XAML, it makes sure
 * three shared resource dictionaries are merged into the application resources, then builds its
 * view model from the given document. Replacing ViewModel raises PropertyChanged, and Dispose
 * passes on to the view model.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using CalroVex.Mercury.GeneralUI.ResultFiles;
using CalroVex.TmaViews.Converters;


namespace CalroVex.Mercury.TmaUI.ResultsFile
{
    public partial class TmaResultsExperimentView : UserControl, INotifyPropertyChanged
    {
        private IExperimentBaseViewModel _viewModel;
        /// <summary>
        /// Builds a TmaResultsExperimentViewModel from the document and assigns it through the
        /// ViewModel setter, which also raises PropertyChanged.
        /// </summary>
        public TmaResultsExperimentView(Utils.IAppDoc doc, bool isQSeries = false)
        {
            // Each dictionary is searched for by type and added only when absent, so creating many
            // of these views adds each one to the application only once. They are merged before
            // InitializeComponent so that the XAML's resource lookups can find them while it
            // loads.
            if (Application.Current.Resources.MergedDictionaries.FirstOrDefault(dict => dict is TMAConverters) == null)
            {
                Application.Current.Resources.MergedDictionaries.Add(new TMAConverters());
            }
            if (Application.Current.Resources.MergedDictionaries.FirstOrDefault(dict => dict is MercuryCommonViews.MercuryCommonViews) == null)
            {
                Application.Current.Resources.MergedDictionaries.Add(new MercuryCommonViews.MercuryCommonViews());
            }
            if (Application.Current.Resources.MergedDictionaries.FirstOrDefault(dict => dict is MercuryCommonViews.SegmentUI.SegmentUIDictionary) == null)
            {
                Application.Current.Resources.MergedDictionaries.Add(new MercuryCommonViews.SegmentUI.SegmentUIDictionary());
            }
            ViewModel = new TmaResultsExperimentViewModel(doc);

            
            InitializeComponent();
        }

        /// <summary>
        /// Typed as the interface, so any IExperimentBaseViewModel can be assigned, although the
        /// constructor always supplies a TmaResultsExperimentViewModel.
        /// </summary>
        public IExperimentBaseViewModel ViewModel
        {
            get => _viewModel;
            set
            {
                // There is no equality check, so assigning the same instance still raises
                // PropertyChanged.
                _viewModel = value;
                OnPropertyChanged(nameof(ViewModel));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Disposes only the view model held at this time; if ViewModel has since been set to null,
        /// this throws a NullReferenceException.
        /// </summary>
        public void Dispose()
        {
            ViewModel.Dispose();
        }
    }
}
