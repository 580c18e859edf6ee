/*
 * Represents a train active warning device status entry. It only passes id and version to the base
 * class.
 */
using ECrash.Core.Models.ReferenceData;
using Newtonsoft.Json;


namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class TrainActiveWarningDeviceStatus : ReferenceDataBase
    {
        public TrainActiveWarningDeviceStatus(int id, ECrash.Core.RowVersion version)
            : base(id, version) { }
    }
}
