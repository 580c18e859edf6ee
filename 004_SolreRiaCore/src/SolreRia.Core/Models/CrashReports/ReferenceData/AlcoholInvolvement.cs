/*
 * Reference-data entry for alcohol involvement that adds nothing to ReferenceDataBase beyond its
 * constructor.
 */
using ECrash.Core;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class AlcoholInvolvement : ECrash.Core.Models.ReferenceData.ReferenceDataBase
    {
        public AlcoholInvolvement(int id, RowVersion version) : base(id, version)
        {
            
        }
    }
}
