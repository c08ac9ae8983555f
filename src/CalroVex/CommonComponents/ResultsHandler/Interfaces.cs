using System;
using System.Collections.Generic;
using CalroVex.CommonComponents.General;
using CalroVex.CommonComponents.General.FastSerialization;
using CalroVex.CommonComponents.ResultsHandler.InstrumentGeneral;
using CalroVex.Utils;

namespace CalroVex.CommonComponents.ResultsHandler
{
    /// <summary>A document that holds a results file.</summary>
    public interface IResults
    {
        ResultsFile Results { get; }
    }

    /// <summary>A results document of the host, with its instrument and its views.</summary>
    public interface IResultsDoc : IAppDoc, IResults, IHasInstrument
    {
        List<object> PhysicalViews { get; }
    }

    /// <summary>A results document that finds its zones by id.</summary>
    public interface IResultsDocEx
    {
        ResultsZone GetZone(Guid zoneId);
    }

    public interface IResultsFileFactory
    {
        ResultsFile CreateResultsFile(short objectTypeId, out bool requiresInstrumentForResultsLoad, out InstrumentType instrumentType);
    }

    public interface IResultsFileLoader
    {
        event EventHandler<ProgressChangeEventArgs> LoadProgressChanged;
        ResultsFile LoadResultsFile(string filename, IFastSerializationLog log);
    }

    public interface IResultsFileLoaderFactory
    {
        IResultsFileLoader CreateResultsFileLoader();
    }
}
