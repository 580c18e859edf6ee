using ECrash.Core;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    /// <summary>
    ///     A description of a vehicle lighting
    /// </summary>
    public class VehicleLighting : ReferenceDataBase
    {

        /// <summary>
        ///     Constructs a new instance
        /// </summary>
        public VehicleLighting(int id, RowVersion version)
            : base(id, version)
        {
        }

    }
}
