using ECrash.Core;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    /// <summary>
    ///     A description of a vehicle load permit
    /// </summary>
    public class VehicleLoadPermit : ReferenceDataBase
    {

        /// <summary>
        ///     Constructs a new instance
        /// </summary>
        public VehicleLoadPermit(int id, RowVersion version)
            : base(id, version)
        {
        }

    }
}
