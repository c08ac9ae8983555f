using System;

namespace CalroVex.CommonComponents.Analysis
{
    /// <summary>An analysis placed on a graph.</summary>
    public interface IAnalysisModel
    {
        bool EditingDisabled { get; set; }
        event EventHandler<AnalysisModelStateChangedEventArgs> StateChanged;
    }

    /// <summary>The host's graph view, which runs analyses on its data.</summary>
    public interface IAnalyseableView
    {
        bool UseUIThreadForNextAnalysis { get; set; }
        IAnalysisModel CreateAndInitializeAnalysis(AnalysisModel model);
        void AcceptAnalysis();
        void ExecuteCommand(string command, object argument);
    }
}
