namespace SolreRia.Core.Models.CrashReports.Validation.Rules;

/// <summary>
/// The base class owns the length limit and the record. This rule only supplies the
/// LocalCaseReferenceNumber field name and value.
/// </summary>
public class LocalCaseReferenceNumberMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<CrashReport>
{
    /// <summary>
    /// Initializes a new instance of the <see cref="LocalCaseReferenceNumberMustBeWithinMaximumLength"/> class.
    /// </summary>
    /// <param name="metadataProvider">
    /// The metadata provider.
    /// </param>
    public LocalCaseReferenceNumberMustBeWithinMaximumLength(IMetadataProvider<CrashReport> metadataProvider)
        : base(metadataProvider, nameof(CrashReport.LocalCaseReferenceNumber))
    {
    }

    protected override string GetValue(CrashReport target) => target.LocalCaseReferenceNumber;
}
