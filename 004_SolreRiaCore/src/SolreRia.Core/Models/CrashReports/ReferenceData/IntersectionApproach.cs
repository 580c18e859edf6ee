/*
 * Reference-data entry for an intersection approach; it adds nothing to its base.
 */
namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class IntersectionApproach : ECrash.Core.Models.ReferenceData.ReferenceDataBase
    {
        public IntersectionApproach(int id, ECrash.Core.RowVersion version)
            : base(id, version)
        { }
    }
}
