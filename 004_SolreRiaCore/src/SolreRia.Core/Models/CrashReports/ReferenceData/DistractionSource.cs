/*
 * Reference-data entry for a distraction source; it adds no tags or fields.
 */
namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class DistractionSource : ECrash.Core.Models.ReferenceData.ReferenceDataBase
    {
        public DistractionSource(int id, ECrash.Core.RowVersion version)
            : base(id, version)
        { }
    }
}
