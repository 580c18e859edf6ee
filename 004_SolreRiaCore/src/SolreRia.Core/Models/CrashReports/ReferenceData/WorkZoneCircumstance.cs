using ECrash.Core;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    /// <summary>
    ///     A description of a work zone circumstance
    /// </summary>
    public class WorkZoneCircumstance : ReferenceDataBase
    {
        /// <summary>
        /// Constructs a new instance
        /// </summary>
        public WorkZoneCircumstance(int id, RowVersion version)
            : base(id, version)
        {
        }
    }
}
