/*
 * Supply the document and graph view that the UI code under test works with. TestDoc wraps a
 * ResultsFile and an optional instrument and collects the views that TestApp.AddGraphView adds.
 * FakeGraphView keeps the analysis model handed to it, so a test can later call AcceptAnalysis to
 * run Calculate on it.
 */
using System;
using System.Collections.Generic;
using CalroVex.CommonComponents.Analysis;
using CalroVex.CommonComponents.ResultsHandler;
using CalroVex.CommonComponents.ResultsHandler.InstrumentGeneral;

namespace TmaUI.Tests
{
    /// <summary>The host's results document for the tests.</summary>
    public class TestDoc : IResultsDoc, IResultsDocEx
    {
        public TestDoc(ResultsFile results, IInstrument instrument = null)
        {
            Results = results;
            Instrument = instrument;
        }

        public ResultsFile Results { get; }
        public IInstrument Instrument { get; }
        public List<object> PhysicalViews { get; } = new List<object>();

        public ResultsZone GetZone(Guid zoneId)
        {
            // Find returns the first zone whose Id matches, or null when none does.
            return Results.Zones.Find(zone => zone.Id == zoneId);
        }
    }

    /// <summary>
    /// The host's graph view for the tests: it keeps the analysis and runs it when accepted.
    /// </summary>
    public class FakeGraphView : IAnalyseableView
    {
        public AnalysisModel Model { get; private set; }
        public bool UseUIThreadForNextAnalysis { get; set; }
        public string LastCommand { get; private set; }

        public IAnalysisModel CreateAndInitializeAnalysis(AnalysisModel model)
        {
            // The same model is stored and returned unchanged; no initialization happens here.
            Model = model;
            return model;
        }

        public void AcceptAnalysis()
        {
            // Model is set only by CreateAndInitializeAnalysis, so that call must come first or
            // this throws NullReferenceException.
            Model.Calculate();
        }

        public void ExecuteCommand(string command, object argument)
        {
            // Only the latest command name is kept; the argument is dropped.
            LastCommand = command;
        }
    }
}
