/*
 * Carries the model whose state changed; Calculate passes itself.
 */
using System;

namespace CalroVex.CommonComponents.Analysis
{
    public class AnalysisModelStateChangedEventArgs : EventArgs
    {
        public AnalysisModelStateChangedEventArgs(AnalysisModel model)
        {
            Model = model;
        }

        public AnalysisModel Model { get; }
    }
}
