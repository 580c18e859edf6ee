/*
 * Reference-data entry for drug involvement; it adds nothing to its base.
 */
namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class DrugInvolvement : ECrash.Core.Models.ReferenceData.ReferenceDataBase
    {
        public DrugInvolvement(int id, ECrash.Core.RowVersion version)
            : base(id, version)
        { }
    }
}
