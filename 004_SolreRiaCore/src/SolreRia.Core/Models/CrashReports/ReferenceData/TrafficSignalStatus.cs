/*
 * Represents a traffic signal status reference entry. It only passes id and version to the base
 * class.
 */
using ECrash.Core.Models.ReferenceData;
using Newtonsoft.Json;


namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class TrafficSignalStatus : ReferenceDataBase
    {
        public TrafficSignalStatus(int id, ECrash.Core.RowVersion version)
            : base(id, version) { }
    }
}
