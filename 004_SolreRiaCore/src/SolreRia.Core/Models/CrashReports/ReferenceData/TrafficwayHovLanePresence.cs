/*
 * Represents a trafficway HOV lane presence entry. The System.ComponentModel Description attribute
 * supplies a readable label, and the constructor only passes values to the base class.
 */
using ECrash.Core.Models.ReferenceData;
using Newtonsoft.Json;

using System.ComponentModel;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    [Description("Trafficway HOV lane presence")]
    public class TrafficwayHovLanePresence : ReferenceDataBase
    {
        public TrafficwayHovLanePresence(int id, ECrash.Core.RowVersion version)
            : base(id, version)
        { }
    }
}
