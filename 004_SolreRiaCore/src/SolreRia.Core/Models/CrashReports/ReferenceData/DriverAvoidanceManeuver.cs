/*
 * Reference-data entry for a driver avoidance maneuver; it adds nothing to its base.
 */
namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class DriverAvoidanceManeuver : ECrash.Core.Models.ReferenceData.ReferenceDataBase
    {
        public DriverAvoidanceManeuver(int id, ECrash.Core.RowVersion version)
            : base(id, version)
        { }
    }
}
