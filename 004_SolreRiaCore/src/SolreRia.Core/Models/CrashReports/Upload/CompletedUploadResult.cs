/*
 * Upload outcome that holds the report id, its revision, its status and a validation report. The
 * constructor sets all four once, and they are read-only afterwards.
 */
using System;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Upload
{
    public class CompletedUploadResult : IUploadResult
    {
        public Guid Id { get; }

        public int Revision { get; }

        public CrashReportStatus Status { get; }

        public ValidationReport ValidationReport { get; }


        public CompletedUploadResult(Guid id, int revision, CrashReportStatus status, ValidationReport validationReport)
        {
            Id = id;
            Revision = revision;
            Status = status;
            ValidationReport = validationReport;
        }
    }
}
