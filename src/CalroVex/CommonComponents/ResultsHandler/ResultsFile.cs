using System;
using System.Collections.Generic;

namespace CalroVex.CommonComponents.ResultsHandler
{
    /// <summary>
    /// A results file: its sample, the instrument's records, the scalar pool and the data zones.
    /// </summary>
    public class ResultsFile
    {
        public string Name { get; set; }
        public SampleInformation Sample { get; } = new SampleInformation();
        public List<object> Records { get; } = new List<object>();
        public ScalarPool ScalarPool { get; } = new ScalarPool();
        public int InstrumentProtocolVersion { get; set; }
        public List<ResultsZone> Zones { get; } = new List<ResultsZone>();

        public ResultsZone GetZoneFromProcedureId(Guid procedureStepId)
        {
            return Zones.Find(zone => zone.ProcedureStepId == procedureStepId);
        }
    }
}
