using ECrash.Core;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    /// <summary>
    ///     A description of a work zone location
    /// </summary>
    public class WorkZoneLocation : ReferenceDataBase
    {
        /// <summary>
        /// Constructs a new instance
        /// </summary>
        public WorkZoneLocation(int id, RowVersion version)
            : base(id, version)
        {
        }
    }
}
