/*
 * Reference-data entry for emergency vehicle usage; it adds nothing to its base.
 */
namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class EmergencyVehicleUsage : ECrash.Core.Models.ReferenceData.ReferenceDataBase
    {
        public EmergencyVehicleUsage(int id, ECrash.Core.RowVersion version)
            : base(id, version)
        { }
    }
}
