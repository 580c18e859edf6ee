using ECrash.Core;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    /// <summary>
    ///     A description of a vehicle sizing
    /// </summary>
    public class VehicleSpecialSizing : ReferenceDataBase
    {
        /// <summary>
        ///     Constructs a new instance
        /// </summary>
        public VehicleSpecialSizing(int id, RowVersion version)
            : base(id, version)
        {
        }
    }
}
