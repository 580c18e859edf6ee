using ECrash.Core;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    /// <summary>
    ///     A description of a vision obscurement
    /// </summary>
    public class VisionObscurement : ReferenceDataBase
    {
        /// <summary>
        ///     Constructs a new instance
        /// </summary>
        public VisionObscurement(int id, RowVersion version)
            : base(id, version)
        {
        }
    }
}
