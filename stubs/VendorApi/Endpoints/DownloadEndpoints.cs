// Stand-in for the vendor web API: its download paths, vendor/download/v1/...
using System.Globalization;
using ECrash.Core.Models.Document.Serialization;
using ECrash.Pdf;
using Microsoft.AspNetCore.StaticFiles;
using Newtonsoft.Json.Linq;
using SolreRia.Core.Forms.Lucr;
using SolreRia.Core.Models.CrashReports;
using VendorApi.Authentication;
using VendorApi.Settings;
using VendorApi.Storage;

namespace VendorApi.Endpoints;

/// <summary>
/// The download paths: an agency's statuses, reports and filtered report data changed after the If-None-Match RowVersion (one
/// page at a time, the page's newest RowVersion as ETag, an empty list once nothing is newer); one report with its reference
/// data and metadata; its diagram and attachments; its LUCR PDF.
/// </summary>
public static class DownloadEndpoints
{
    private const string LucrFormType = "Lucr";

    private static readonly FileExtensionContentTypeProvider ContentTypes = new();

    public static void MapDownloadEndpoints(this IEndpointRouteBuilder routes)
    {
        var download = routes.MapGroup("vendor/download/v1");

        download.MapGet("statuses/{agencyId:guid}", (HttpContext context, Guid agencyId, CrashReportStore store, VendorApiSettings settings) =>
            AnswerPage(context, agencyId, store, settings, report =>
            {
                var status = JObject.FromObject(report.Status);
                status.AddFirst(new JProperty("Id", report.Id));
                return status;
            }));

        download.MapGet("reports/{agencyId:guid}", (HttpContext context, Guid agencyId, CrashReportStore store, VendorApiSettings settings) =>
            AnswerPage(context, agencyId, store, settings, report => JObject.FromObject(new
            {
                CrashReport = new { report.Id, CrashReport = store.ReadCrashReportJson(report) },
                LastModifiedDate = FormatDate(report.LastModified),
                Diagram = report.Diagrams.Select(ToDownloadedFile).FirstOrDefault(),
                Attachments = report.Attachments.Select(ToDownloadedFile).ToList()
            })));

        download.MapGet("filteredReports/{agencyId:guid}/{filter}", (HttpContext context, Guid agencyId, string filter, CrashReportStore store, VendorApiSettings settings) =>
        {
            var filterSettings = settings.Filters.FirstOrDefault(f => string.Equals(f.Name, filter, StringComparison.OrdinalIgnoreCase));
            if (filterSettings == null)
            {
                return Results.Text($"Unknown filter \"{filter}\"; the filters are: {string.Join(", ", settings.Filters.Select(f => f.Name))}.", statusCode: StatusCodes.Status404NotFound);
            }

            return AnswerPage(context, agencyId, store, settings, report =>
            {
                var crashReport = store.ReadCrashReportJson(report);
                var data = new JObject { ["Id"] = report.Id };
                foreach (var field in filterSettings.Fields)
                {
                    data[field] = crashReport.SelectToken(field)?.DeepClone() ?? JValue.CreateNull();
                }

                return data;
            });
        });

        download.MapGet("report/{id:guid}", (HttpContext context, Guid id, CrashReportStore store, ReferenceDataStore referenceData) =>
        {
            var report = FindReport(context, id, store, out var error);
            if (report == null)
            {
                return NewtonsoftJson.Result(new { Exists = false, Error = error });
            }

            return NewtonsoftJson.Result(new
            {
                Exists = true,
                Error = (string?)null,
                report.Id,
                report.Revision,
                CrashReport = store.ReadCrashReportJson(report),
                ReferenceData = new JRaw(referenceData.Json),
                LastModifiedDate = FormatDate(report.LastModified),
                LastModifiedTime = report.LastModified.ToLocalTime().ToString("HH:mm:ss", CultureInfo.InvariantCulture),
                report.LastModifiedUser,
                Diagram = report.Diagrams.Select(ToDownloadedFile).FirstOrDefault(),
                Attachments = report.Attachments.Select(ToDownloadedFile).ToList(),
                report.Revisions
            });
        });

        download.MapGet("report/{id:guid}/{tag}", (HttpContext context, Guid id, string tag, CrashReportStore store) =>
            AnswerFile(context, id, store, report => report.Diagrams.Concat(report.Attachments).FirstOrDefault(file => file.Tag == tag), $"No diagram or attachment tagged {tag}"));

        download.MapGet("diagram/{id:guid}/{tag}", (HttpContext context, Guid id, string tag, CrashReportStore store) =>
            AnswerFile(context, id, store, report => report.Diagrams.FirstOrDefault(file => file.Tag == tag), $"No diagram tagged {tag}"));

        download.MapGet("attachment/{id:guid}/{tag}", (HttpContext context, Guid id, string tag, CrashReportStore store) =>
            AnswerFile(context, id, store, report => report.Attachments.FirstOrDefault(file => file.Tag == tag), $"No attachment tagged {tag}"));

        download.MapGet("attachment/{id:guid}/{hash}/{filename}", (HttpContext context, Guid id, string hash, string filename, CrashReportStore store) =>
            AnswerFile(context, id, store, report => report.Attachments.Concat(report.Diagrams).FirstOrDefault(file => file.Hash == hash && file.Filename == filename),
                $"No attachment {filename} ({hash})"));

        download.MapGet("reportPdf/{id:guid}/{formType}/{hash}", async (HttpContext context, Guid id, string formType, string hash, bool? previewMode, long? reportTimestamp,
            CrashReportStore store, IDocumentSerializer<CrashReport> serializer, IPdfExporter<LucrOptions> exporter, ILogger<CrashReportStore> logger) =>
        {
            var report = FindReport(context, id, store, out var error);
            if (report == null)
            {
                return Results.Text(error!, statusCode: StatusCodes.Status404NotFound);
            }

            if (!string.Equals(formType, LucrFormType, StringComparison.OrdinalIgnoreCase))
            {
                return Results.Text($"Unknown form type \"{formType}\": the API renders {LucrFormType}.", statusCode: StatusCodes.Status404NotFound);
            }

            // the revision: the one of that hash, else the latest one stored by the report timestamp (Unix milliseconds), else the latest
            var revision = report.Revisions.FirstOrDefault(r => string.Equals(r.Hash, hash, StringComparison.OrdinalIgnoreCase))
                           ?? (reportTimestamp is > 0
                               ? report.Revisions.Where(r => r.Timestamp <= DateTimeOffset.FromUnixTimeMilliseconds(reportTimestamp.Value).UtcDateTime).MaxBy(r => r.Revision)
                               : report.Revisions.MaxBy(r => r.Revision));
            if (revision == null)
            {
                return Results.Text($"Crash report {id} has no revision stored by {reportTimestamp}.", statusCode: StatusCodes.Status404NotFound);
            }

            var crashReport = await serializer.DeserializeAsync(new MemoryStream(store.ReadRevision(report, revision.Revision)));
            crashReport.Status = report.Status;

            var options = new LucrOptions { CrashReport = crashReport, IncludePhotos = true, IncludeAttachments = true };
            if (previewMode == true)
            {
                options.WatermarkLines.Add("PREVIEW");
            }

            try
            {
                var pdf = await exporter.ExportPdfAsync(options, context.RequestAborted);
                return Results.File(pdf, "application/pdf", $"{id}_{LucrFormType}.pdf");
            }
            catch (Exception ex) when (ex is not OperationCanceledException)
            {
                logger.LogError(ex, "The LUCR PDF of crash report {Id} revision {Revision} failed", id, revision.Revision);
                return Results.Text(ex.Message, statusCode: StatusCodes.Status500InternalServerError);
            }
        });
    }

    private static IResult AnswerPage(HttpContext context, Guid agencyId, CrashReportStore store, VendorApiSettings settings, Func<StoredCrashReport, JToken> project)
    {
        var user = BearerTokenFilter.GetUser(context);
        if (agencyId != user.AgencyId)
        {
            return Results.Text($"User {user.Username} downloads the reports of agency {user.AgencyId} only.", statusCode: StatusCodes.Status403Forbidden);
        }

        if (!RowVersionHeaders.TryGetIfNoneMatch(context.Request, out var rowVersion))
        {
            return RowVersionHeaders.BadIfNoneMatch();
        }

        var reports = store.GetChangedAfter(agencyId, rowVersion, Math.Max(1, settings.PageSize));
        RowVersionHeaders.SetETag(context.Response, reports.Count > 0 ? reports[^1].RowVersion : rowVersion);
        return NewtonsoftJson.Result(new JArray(reports.Select(project)));
    }

    private static IResult AnswerFile(HttpContext context, Guid id, CrashReportStore store, Func<StoredCrashReport, StoredFile?> find, string notFound)
    {
        var report = FindReport(context, id, store, out var error);
        if (report == null)
        {
            return Results.Text(error!, statusCode: StatusCodes.Status404NotFound);
        }

        if (find(report) is not { } file)
        {
            return Results.Text($"{notFound} in crash report {id}.", statusCode: StatusCodes.Status404NotFound);
        }

        return Results.File(store.ReadFile(report, file), ContentTypes.TryGetContentType(file.Filename, out var contentType) ? contentType : "application/octet-stream");
    }

    /// <summary>
    /// The stored report of that id, if it is the signed-in user's agency's; else null and why.
    /// </summary>
    private static StoredCrashReport? FindReport(HttpContext context, Guid id, CrashReportStore store, out string? error)
    {
        var user = BearerTokenFilter.GetUser(context);
        var report = store.Find(id);

        error = report == null
            ? $"Crash report {id} does not exist."
            : report.AgencyId != user.AgencyId
                ? $"Crash report {id} is not of the agency of user {user.Username}."
                : null;

        return error == null ? report : null;
    }

    private static string FormatDate(DateTime utc) => utc.ToLocalTime().ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);

    private static object ToDownloadedFile(StoredFile file) => new { file.Filename, file.Tag };
}
