using ECrash.Core;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    /// <summary>
    ///     A description of a violation category
    /// </summary>
    public class ViolationCategory : ReferenceDataBase
    {
        /// <summary>
        /// Constructs a new instance
        /// </summary>
        public ViolationCategory(int id, RowVersion version)
            : base(id, version)
        {
        }
    }
}
