/*
 * Lookup entry adding nothing to ReferenceDataBase beyond a constructor passing id and RowVersion.
 */
using ECrash.Core;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class NonMotoristActionPriorToCrash : ReferenceDataBase
    {
        public NonMotoristActionPriorToCrash(int id, RowVersion version) : base(id, version) { }
    }
}
