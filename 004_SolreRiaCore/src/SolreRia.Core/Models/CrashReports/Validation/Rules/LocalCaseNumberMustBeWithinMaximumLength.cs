namespace SolreRia.Core.Models.CrashReports.Validation.Rules;

/// <summary>
/// The base class owns the length limit and the record. This rule only supplies the LocalCaseNumber
/// field name and value.
/// </summary>
public class LocalCaseNumberMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<CrashReport>
{
    /// <summary>
    /// Initializes a new instance of the <see cref="LocalCaseNumberMustBeWithinMaximumLength"/> class.
    /// </summary>
    /// <param name="metadataProvider">
    /// The metadata provider.
    /// </param>
    public LocalCaseNumberMustBeWithinMaximumLength(IMetadataProvider<CrashReport> metadataProvider)
        : base(metadataProvider, nameof(CrashReport.LocalCaseNumber))
    {
    }

    protected override string GetValue(CrashReport target) => target.LocalCaseNumber;
}
