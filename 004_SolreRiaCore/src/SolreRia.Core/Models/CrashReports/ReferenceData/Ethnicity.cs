/*
 * Reference-data entry for ethnicity; it adds nothing to its base.
 */
namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class Ethnicity : ECrash.Core.Models.ReferenceData.ReferenceDataBase
    {
        public Ethnicity(int id, ECrash.Core.RowVersion version)
            : base(id, version)
        { }
    }
}
