/*
 * Reference-data entry for an emergency medical service. It is marked HideCodes and adds nothing
 * else to its base.
 */
namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    [ECrash.Core.Models.ReferenceData.HideCodes]
    public class EmergencyMedicalService : ECrash.Core.Models.ReferenceData.ReferenceDataBase
    {
        public EmergencyMedicalService(int id, ECrash.Core.RowVersion version)
            : base(id, version)
        { }
    }
}
