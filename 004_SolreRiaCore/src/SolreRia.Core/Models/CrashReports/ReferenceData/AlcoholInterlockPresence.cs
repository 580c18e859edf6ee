/*
 * Reference-data entry for alcohol interlock presence that adds nothing to ReferenceDataBase
 * beyond its id-and-version constructor.
 */
using ECrash.Core;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class AlcoholInterlockPresence : ECrash.Core.Models.ReferenceData.ReferenceDataBase
    {
        public AlcoholInterlockPresence(int id, RowVersion version) : base(id, version)
        {
            
        }
    }
}
