/*
 * Reference-data entry for intersection geometry; it adds nothing to its base.
 */
namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class IntersectionGeometry : ECrash.Core.Models.ReferenceData.ReferenceDataBase
    {
        public IntersectionGeometry(int id, ECrash.Core.RowVersion version)
            : base(id, version)
        { }
    }
}
