/*
 * Reference-data entry for a hazardous material release; it adds nothing to its base.
 */
namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class HazardousMaterialRelease : ECrash.Core.Models.ReferenceData.ReferenceDataBase
    {
        public HazardousMaterialRelease(int id, ECrash.Core.RowVersion version)
            : base(id, version)
        { }
    }
}
