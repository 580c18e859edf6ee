/*
 * Represents a traffic flow direction reference entry. It adds nothing beyond passing id and
 * version to the base class.
 */
using ECrash.Core.Models.ReferenceData;
using Newtonsoft.Json;


namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class TrafficFlowDirection : ReferenceDataBase
    {
        public TrafficFlowDirection(int id, ECrash.Core.RowVersion version)
            : base(id, version)
        { }
    }
}
