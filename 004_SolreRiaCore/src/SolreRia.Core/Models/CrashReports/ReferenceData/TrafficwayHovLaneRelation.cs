/*
 * Represents a trafficway HOV lane relation entry. Its Description attribute supplies a readable
 * label, and the constructor only passes values to the base class.
 */
using ECrash.Core.Models.ReferenceData;
using Newtonsoft.Json;

using System.ComponentModel;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    [Description("Trafficway HOV lane relation")]
    public class TrafficwayHovLaneRelation : ReferenceDataBase
    {
        public TrafficwayHovLaneRelation(int id, ECrash.Core.RowVersion version)
            : base(id, version)
        { }
    }
}
