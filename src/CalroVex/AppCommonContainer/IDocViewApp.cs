using System;
using System.Collections.Generic;
using CalroVex.CommonComponents.Variables;
using CalroVex.Utils;

namespace CalroVex.AppCommonContainer
{
    /// <summary>
    /// The host's document views: adds a graph view of the given zones to a document.
    /// </summary>
    public interface IDocViewApp
    {
        void AddGraphView(IAppDoc doc, List<Guid> zoneIds, GraphAxisDefaultsCollection axisDefaults);
    }
}
