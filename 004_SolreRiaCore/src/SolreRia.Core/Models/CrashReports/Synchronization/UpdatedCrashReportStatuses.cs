/*
 * Batch of crash report statuses paired with a RowVersion; Statuses starts empty and can be filled
 * but not replaced.
 */
using ECrash.Core;
using System;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Synchronization
{
    public class UpdatedCrashReportStatuses
    {
        public RowVersion Version { get; set; }

        public List<CrashReportStatus> Statuses { get; } = new List<CrashReportStatus>();
    }
}
