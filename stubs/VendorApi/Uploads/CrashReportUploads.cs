// Stand-in for the vendor web API: what it does with an uploaded report, with SolreRia.Core's serializer and validator.
using System.Security.Cryptography;
using ECrash.Core;
using ECrash.Core.Models.Document;
using ECrash.Core.Models.Document.Serialization;
using ECrash.Core.Models.Document.Upload;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports;
using SolreRia.Core.Models.CrashReports.Upload;
using VendorApi.Authentication;
using VendorApi.Storage;

namespace VendorApi.Uploads;

/// <summary>
/// Takes an uploaded report (read by <see cref="IDocumentSerializer{TDocument}" />: bound to the API's reference data, its business
/// rules applied), asks for the attachments whose content it lacks, and once all are there validates it, checks its local case
/// number and stores it as a new revision.
/// </summary>
public class CrashReportUploads
{
    private readonly IDocumentSerializer<CrashReport> _serializer;
    private readonly IValidator<CrashReport> _validator;
    private readonly CrashReportStore _store;
    private readonly ILogger<CrashReportUploads> _logger;

    public CrashReportUploads(IDocumentSerializer<CrashReport> serializer, IValidator<CrashReport> validator, CrashReportStore store, ILogger<CrashReportUploads> logger)
    {
        _serializer = serializer;
        _validator = validator;
        _store = store;
        _logger = logger;
    }

    /// <summary>
    /// Reads an uploaded report's ZIP (with the content of none, some or all of its attachments) and goes on with it.
    /// </summary>
    /// <exception cref="UploadRejectedException">The report is not the user's agency's.</exception>
    public async Task<IUploadResult> UploadAsync(SignedInUser user, byte[] zip, Actor? reviewer)
    {
        var crashReport = await _serializer.DeserializeAsync(new MemoryStream(zip));

        if (crashReport.AgencyId != user.AgencyId)
        {
            throw new UploadRejectedException(StatusCodes.Status403Forbidden,
                $"The crash report's agency ({crashReport.AgencyId}) is not the agency of user {user.Username} ({user.AgencyId}).");
        }

        // an upload of a stored report (the same root node) is a new revision of it
        var id = _store.FindByNodeId(crashReport.AgencyId, crashReport.NodeId)?.Id ?? Guid.NewGuid();
        var upload = new PendingUpload(id, Convert.ToHexStringLower(RandomNumberGenerator.GetBytes(16)), crashReport, user.Username, reviewer);

        return await ContinueAsync(upload);
    }

    /// <summary>
    /// Takes the content of an attachment that a pending upload asked for and goes on with it.
    /// </summary>
    /// <exception cref="UploadRejectedException">No such pending upload of the user, a wrong token, or an attachment not asked for.</exception>
    public async Task<IUploadResult> AddAttachmentAsync(SignedInUser user, Guid id, string token, AttachmentKey key, byte[] data)
    {
        var upload = _store.FindPending(id);
        if (upload == null || upload.Username != user.Username)
        {
            throw new UploadRejectedException(StatusCodes.Status404NotFound, $"No upload {id} of user {user.Username} is waiting for attachments.");
        }

        if (!string.Equals(upload.Token, token, StringComparison.Ordinal))
        {
            throw new UploadRejectedException(StatusCodes.Status403Forbidden, $"The token does not match upload {id}'s.");
        }

        if (!upload.GetMissingAttachments().Contains(key))
        {
            throw new UploadRejectedException(StatusCodes.Status400BadRequest, $"Upload {id} does not wait for attachment {key.Filename} ({key.Hash}).");
        }

        upload.AddAttachmentData(key, data);
        return await ContinueAsync(upload);
    }

    private async Task<IUploadResult> ContinueAsync(PendingUpload upload)
    {
        var crashReport = upload.CrashReport;

        var missing = upload.GetMissingAttachments();
        if (missing.Count > 0)
        {
            _store.SetPending(upload);
            _logger.LogInformation("Upload {Id}: waiting for {Count} attachments", upload.Id, missing.Count);
            return new PendingCrashReportUploadResult(upload.Id, upload.Token, missing);
        }

        _store.RemovePending(upload.Id);

        var validationReport = _validator.Validate(crashReport, new Dictionary<string, object>());
        if (!validationReport.IsValid)
        {
            _logger.LogInformation("Upload {Id}: validation failed ({Status}, {Count} records)", upload.Id, validationReport.Status, validationReport.Records.Count);
            return new ValidationFailedUploadResult(upload.Id, validationReport);
        }

        await _store.CompletionLock.WaitAsync();
        try
        {
            if (!string.IsNullOrWhiteSpace(crashReport.LocalCaseNumber)
                && _store.FindByLocalCaseNumber(crashReport.AgencyId, crashReport.LocalCaseNumber, upload.Id) != null)
            {
                _logger.LogInformation("Upload {Id}: local case number {LocalCaseNumber} is taken", upload.Id, crashReport.LocalCaseNumber);
                return new DuplicateLocalCaseNumberUploadResult(upload.Id, crashReport.AgencyId, crashReport.LocalCaseNumber);
            }

            var stored = await StoreRevisionAsync(upload);
            _logger.LogInformation("Upload {Id}: stored revision {Revision} (row version {RowVersion})", stored.Id, stored.Revision, stored.RowVersion);
            return new CompletedUploadResult(stored.Id, stored.Revision, stored.Status, validationReport);
        }
        finally
        {
            _store.CompletionLock.Release();
        }
    }

    private async Task<StoredCrashReport> StoreRevisionAsync(PendingUpload upload)
    {
        var crashReport = upload.CrashReport;
        var previous = _store.Find(upload.Id);
        var revision = (previous?.Revision ?? 0) + 1;

        // the status is the API's: the uploaded one gives only the creator's signature and the review notes
        var status = crashReport.Status ?? new CrashReportStatus();
        status.ApprovalStatus = previous?.Status.ApprovalStatus ?? CrashReportApprovalStatus.Pending;
        status.Source = CrashReportSource.Vendor;
        status.LatestRevision = revision;
        status.Owner = new Actor(
            crashReport.CreatorUserId,
            crashReport.CreatorUsername,
            crashReport.InvestigatingOfficerRank,
            crashReport.InvestigatingOfficerFirstName,
            crashReport.InvestigatingOfficerMiddleName,
            crashReport.InvestigatingOfficerLastName,
            crashReport.InvestigatingOfficerNameSuffix,
            crashReport.InvestigatingOfficerId);
        status.Reviewer = upload.Reviewer;

        crashReport.Status = status;
        crashReport.Revision = revision;
        crashReport.StateCaseId = previous?.StateCaseId ?? NewStateCaseId(crashReport);

        var files = new Dictionary<string, byte[]>();
        var stored = new StoredCrashReport
        {
            Id = upload.Id,
            AgencyId = crashReport.AgencyId,
            NodeId = crashReport.NodeId,
            LocalCaseNumber = crashReport.LocalCaseNumber,
            StateCaseId = crashReport.StateCaseId,
            Revision = revision,
            Status = status,
            LastModified = DateTime.UtcNow,
            LastModifiedUser = upload.Username,
            Revisions = previous?.Revisions.ToList() ?? new List<StoredRevision>(),
            Diagrams = crashReport.Diagrams.Select(diagram => ToStoredFile(diagram, files)).ToList(),
            Attachments = crashReport.Attachments.Select(attachment => ToStoredFile(attachment, files)).ToList()
        };

        using var zip = new MemoryStream();
        await _serializer.SerializeAsync(crashReport, zip);
        _store.SaveRevision(stored, zip.ToArray(), files);
        return stored;
    }

    /// <summary>
    /// The state's id of a report stored for the first time: its parish's code in 3 digits, the two-digit year of its crash
    /// date and the number of that year's reports in the store, this one included, in 4 digits.
    /// </summary>
    private string NewStateCaseId(CrashReport crashReport)
    {
        var parish = int.TryParse(crashReport.Parish?.Code, out var code) ? code : 0;
        var year = ((crashReport.CrashDate ?? DateTime.UtcNow).Year % 100).ToString("00");
        return $"{parish:000}{year}{_store.CountStateCaseIds(year) + 1:0000}";
    }

    private static StoredFile ToStoredFile(IDocumentAttachment attachment, IDictionary<string, byte[]> files)
    {
        var tag = CrashReportStore.ComputeHash(attachment.Data!);
        files[tag] = attachment.Data!;
        return new StoredFile { Filename = attachment.Filename, Hash = attachment.Hash, Tag = tag };
    }
}
