/*
 * Reference-data entry for commercial driver license status that adds nothing to ReferenceDataBase
 * beyond its constructor.
 */
using ECrash.Core;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class CommercialDriverLicenseStatus : ECrash.Core.Models.ReferenceData.ReferenceDataBase
    {
        public CommercialDriverLicenseStatus(int id, RowVersion version) : base(id, version)
        {
            
        }
    }
}
