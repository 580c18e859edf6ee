/*
 * Reference-data entry for intersection traffic control; it adds nothing to its base.
 */
namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class IntersectionTrafficControl : ECrash.Core.Models.ReferenceData.ReferenceDataBase
    {
        public IntersectionTrafficControl(int id, ECrash.Core.RowVersion version)
            : base(id, version)
        { }
    }
}
