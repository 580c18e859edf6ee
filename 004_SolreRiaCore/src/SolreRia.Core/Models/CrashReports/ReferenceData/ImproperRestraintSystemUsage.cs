/*
 * Reference-data entry for improper restraint system usage; it adds nothing to its base.
 */
namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class ImproperRestraintSystemUsage : ECrash.Core.Models.ReferenceData.ReferenceDataBase
    {
        public ImproperRestraintSystemUsage(int id, ECrash.Core.RowVersion version)
            : base(id, version)
        { }
    }
}
