using ECrash.Core;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    /// <summary>
    ///     A description of a work zone relation
    /// </summary>
    public class WorkZoneRelation : ReferenceDataBase
    {
        /// <summary>
        /// Constructs a new instance
        /// </summary>
        public WorkZoneRelation(int id, RowVersion version)
            : base(id, version)
        {
        }
    }
}
