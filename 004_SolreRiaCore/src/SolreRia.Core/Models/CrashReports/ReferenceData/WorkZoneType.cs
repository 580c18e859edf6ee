using System;
using ECrash.Core;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    /// <summary>
    ///     A description of a work zone Type
    /// </summary>
    public class WorkZoneType : ReferenceDataBase
    {
        /// <summary>
        /// Constructs a new instance
        /// </summary>
        public WorkZoneType(int id, RowVersion version)
            : base(id, version)
        {
        }
    }
}
