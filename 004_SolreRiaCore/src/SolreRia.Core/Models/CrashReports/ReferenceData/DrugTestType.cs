/*
 * Reference-data entry for a drug test type; it adds nothing to its base.
 */
namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class DrugTestType : ECrash.Core.Models.ReferenceData.ReferenceDataBase
    {
        public DrugTestType(int id, ECrash.Core.RowVersion version)
            : base(id, version)
        { }
    }
}
