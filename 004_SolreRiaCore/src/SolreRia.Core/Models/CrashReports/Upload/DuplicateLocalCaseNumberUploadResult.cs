/*
 * Upload outcome that records a report id together with the agency id and local case number it was
 * constructed with; all three are read-only.
 */
using System;

namespace SolreRia.Core.Models.CrashReports.Upload
{
    public class DuplicateLocalCaseNumberUploadResult : IUploadResult
    {
        public Guid Id { get; }

        public Guid AgencyId { get; }

        public string LocalCaseNumber { get; }

        public DuplicateLocalCaseNumberUploadResult(Guid id, Guid agencyId, string localCaseNumber)
        {
            Id = id;
            AgencyId = agencyId;
            LocalCaseNumber = localCaseNumber;
        }
    }
}
