using ECrash.Core;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    /// <summary>
    ///     A description of worker presence in a work zone
    /// </summary>
    public class WorkerPresence : ReferenceDataBase
    {
        /// <summary>
        /// Constructs a new instance
        /// </summary>
        public WorkerPresence(int id, RowVersion version)
            : base(id, version)
        {
        }
    }
}
