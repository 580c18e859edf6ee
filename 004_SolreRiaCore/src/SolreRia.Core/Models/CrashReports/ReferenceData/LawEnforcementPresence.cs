/*
 * Reference-data entry for law enforcement presence; it adds nothing to its base.
 */
namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class LawEnforcementPresence : ECrash.Core.Models.ReferenceData.ReferenceDataBase
    {
        public LawEnforcementPresence(int id, ECrash.Core.RowVersion version)
            : base(id, version)
        { }
    }
}
