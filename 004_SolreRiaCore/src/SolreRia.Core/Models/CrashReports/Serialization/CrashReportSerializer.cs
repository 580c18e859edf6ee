/*
 * Stores a crash report in a zip archive as two JSON entries, the report itself and its status,
 * and reads them back. It is registered as the singleton IDocumentSerializer for CrashReport. It
 * overrides two steps of DocumentSerializerBase, using the base helpers SerializeToEntry and
 * DeserializeFromEntry with the JsonSerializer the base hands in.
 */
using Castle.Core.Logging;
using ECrash.Core.Ioc;
using ECrash.Core.Models.Document.Serialization;
using ECrash.Core.Models.ReferenceData;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Threading.Tasks;
using Document = ECrash.Core.Models.Document;

namespace SolreRia.Core.Models.CrashReports.Serialization
{
    [Service(typeof(Document.Serialization.IDocumentSerializer<CrashReport>))]
    [Singleton]
    public class CrashReportSerializer : DocumentSerializerBase<CrashReport>
    {
        /// <summary>
        /// Entry names inside the archive; writing and reading must use the same names or
        /// deserialization will look up the wrong entry.
        /// </summary>
        private const string CrashReportJsonFilename = "CrashReport.json";

        private const string CrashReportStatusJsonFilename = "Status.json";

        private const string AttachmentsFolderName = "Attachments";

        public CrashReportSerializer(ILogger logger, IList<Document.IBusinessRule<CrashReport>> businessRules, IReferenceDataCache referenceDataCache) : base(logger, businessRules, referenceDataCache)
        {
            
        }

        protected override async Task SerializeDocumentParts(CrashReport document, ZipArchive zipArchive, JsonSerializer jsonSerializer)
        {
            await SerializeToEntry(zipArchive, CrashReportJsonFilename, document, jsonSerializer);
            // The status goes into its own entry instead of relying on it being written as part of
            // the report entry.
            await SerializeToEntry(zipArchive, CrashReportStatusJsonFilename, document.Status, jsonSerializer);
        }

        protected override async Task<CrashReport> DeserializeDocumentAsync(ZipArchive zipArchive, JsonSerializer jsonSerializer)
        {
            CrashReport crashReport = await DeserializeFromEntry<CrashReport>(zipArchive, CrashReportJsonFilename, jsonSerializer);
            // The status is read from its own entry; both entries are read before either is used.
            CrashReportStatus crashReportStatus = await DeserializeFromEntry<CrashReportStatus>(zipArchive, CrashReportStatusJsonFilename, jsonSerializer);

            // The report's Status is replaced with the object from the status entry, so the
            // returned report carries the Status.json value.
            crashReport.Status = crashReportStatus;

            return crashReport;
        }
    }
}
