/*
 * Reference-data entry for extrication; it adds nothing to its base.
 */
namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class Extrication : ECrash.Core.Models.ReferenceData.ReferenceDataBase
    {
        public Extrication(int id, ECrash.Core.RowVersion version)
            : base(id, version)
        { }
    }
}
