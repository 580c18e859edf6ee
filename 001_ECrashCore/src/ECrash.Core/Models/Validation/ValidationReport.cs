using ECrash.Core.Models.Metadata;
using Newtonsoft.Json;

namespace ECrash.Core.Models.Validation;

/// <summary>
/// The records that the validation rules added about a document, and the status they amount to.
/// </summary>
public class ValidationReport
{
    public ValidationReport()
    {
    }

    /// <summary>
    /// Creates a report whose records describe their target nodes with the metadata providers of the nodes' types.
    /// </summary>
    public ValidationReport(GlobalMetadataProvider metadataProvider)
    {
        MetadataProvider = metadataProvider;
    }

    /// <summary>
    /// Describes the target nodes of the records; without it, a target is described by its type name.
    /// </summary>
    [JsonIgnore]
    public GlobalMetadataProvider? MetadataProvider { get; }

    /// <summary>
    /// The most severe status of the records, or <see cref="ValidationStatus.Valid" /> when there is none.
    /// </summary>
    public ValidationStatus Status => Records.Count == 0 ? ValidationStatus.Valid : Records.Max(record => record.Status);

    /// <summary>
    /// Whether no record blocks the submission of the document.
    /// </summary>
    public bool IsValid => !Records.Any(record => record.BlocksSubmission);

    public IList<ValidationRecord> Records { get; } = new List<ValidationRecord>();

    /// <summary>
    /// Adds a record of the given status (an error when none is given), to be completed by chained calls.
    /// </summary>
    public ValidationRecord AddRecord(ValidationStatus status = ValidationStatus.Error)
    {
        var record = new ValidationRecord(this, status);
        Records.Add(record);
        return record;
    }
}
