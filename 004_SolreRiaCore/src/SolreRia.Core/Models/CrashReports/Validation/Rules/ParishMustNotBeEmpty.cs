using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules;

public class ParishMustNotBeEmpty : ValidationRuleBase<CrashReport>
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ParishMustNotBeEmpty"/> class.
    /// </summary>
    /// <param name="metadataProvider">
    /// The metadata provider.
    /// </param>
    public ParishMustNotBeEmpty(IMetadataProvider<CrashReport> metadataProvider)
        : base(metadataProvider)
    {
    }

    protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object?> context)
    {
        // Only null is flagged; any selected parish passes. The Error blocks completion until one
        // is chosen.
        if (target.Parish is null)
        {
            report
                .AddRecord(ValidationStatus.Error)
                .ForRule(this)
                .AddTarget(target, nameof(target.Parish))
                .Append("You must select the parish in which the crash occurred.");
        }
    }
}
