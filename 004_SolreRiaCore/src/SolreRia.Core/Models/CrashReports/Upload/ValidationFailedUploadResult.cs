/*
 * Upload outcome that holds a report id and the validation report, both set once by the
 * constructor.
 */
using ECrash.Core.Models.Validation;
using System;

namespace SolreRia.Core.Models.CrashReports.Upload
{
    public class ValidationFailedUploadResult : IUploadResult
    {
        public Guid Id { get; }

        public ValidationReport ValidationReport { get; }

        public ValidationFailedUploadResult(Guid id, ValidationReport validationReport)
        {
            Id = id;
            ValidationReport = validationReport;
        }
    }
}
