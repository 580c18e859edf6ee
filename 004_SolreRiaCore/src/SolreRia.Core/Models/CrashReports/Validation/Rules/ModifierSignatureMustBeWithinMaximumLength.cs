namespace SolreRia.Core.Models.CrashReports.Validation.Rules;

/// <summary>
/// The base class owns the length limit and the record. This rule only supplies the
/// ModifierSignature field name and value.
/// </summary>
public class ModifierSignatureMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<CrashReport>
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ModifierSignatureMustBeWithinMaximumLength"/> class.
    /// </summary>
    /// <param name="metadataProvider">
    /// The metadata provider.
    /// </param>
    public ModifierSignatureMustBeWithinMaximumLength(IMetadataProvider<CrashReport> metadataProvider)
        : base(metadataProvider, nameof(CrashReport.ModifierSignature))
    {
    }

    protected override string GetValue(CrashReport target) => target.ModifierSignature;
}
