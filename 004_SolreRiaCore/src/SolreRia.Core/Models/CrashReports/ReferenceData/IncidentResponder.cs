/*
 * Reference-data entry for an incident responder; it adds nothing to its base.
 */
namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class IncidentResponder : ECrash.Core.Models.ReferenceData.ReferenceDataBase
    {
        public IncidentResponder(int id, ECrash.Core.RowVersion version)
            : base(id, version)
        { }
    }
}
