/*
 * Reference-data entry for clothing brightness that adds nothing to ReferenceDataBase beyond its
 * constructor.
 */
using ECrash.Core;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class ClothingBrightness : ECrash.Core.Models.ReferenceData.ReferenceDataBase
    {
        public ClothingBrightness(int id, RowVersion version) : base(id, version)
        {
            
        }
    }
}
