/*
 * Reference-data entry for ejection; it adds nothing to its base.
 */
namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class Ejection : ECrash.Core.Models.ReferenceData.ReferenceDataBase
    {
        public Ejection(int id, ECrash.Core.RowVersion version)
            : base(id, version)
        { }
    }
}
