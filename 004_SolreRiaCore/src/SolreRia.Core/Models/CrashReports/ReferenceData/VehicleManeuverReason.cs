using ECrash.Core;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    /// <summary>
    ///     A description of a vehicle maneuver reason
    /// </summary>
    public class VehicleManeuverReason : ReferenceDataBase
    {
        /// <summary>
        ///     Constructs a new instance
        /// </summary>
        public VehicleManeuverReason(int id, RowVersion version)
            : base(id, version)
        {
        }
    }
}
