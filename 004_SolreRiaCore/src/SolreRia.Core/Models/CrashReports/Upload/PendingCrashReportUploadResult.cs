/*
 * Upload outcome that holds a report id, a token and the keys of attachments still missing, all
 * fixed at construction.
 */
using ECrash.Core.Models.Document;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolreRia.Core.Models.CrashReports.Upload
{
    public class PendingCrashReportUploadResult : IUploadResult
    {
        public Guid Id { get; }

        public string Token { get; }

        public List<AttachmentKey> MissingAttachments { get; }

        public PendingCrashReportUploadResult(Guid id, string token, IEnumerable<AttachmentKey> missingAttachments)
        {
            Id = id;
            Token = token;
            // ToList copies the sequence into a new list, so later changes to the caller's source
            // do not show up here; a null argument throws ArgumentNullException.
            MissingAttachments = missingAttachments.ToList();
        }
    }
}
