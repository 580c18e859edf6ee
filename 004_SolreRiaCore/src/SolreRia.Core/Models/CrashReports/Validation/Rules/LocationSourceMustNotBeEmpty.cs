/*
 * Adds an error against the LocationSource property whenever a crash report has no location source
 * selected; nothing else on the report is examined.
 */
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules;

public class LocationSourceMustNotBeEmpty : ValidationRuleBase<CrashReport>
{
    /// <summary>
    /// Initializes a new instance of the <see cref="LocationSourceMustNotBeEmpty"/> class.
    /// </summary>
    /// <param name="metadataProvider">
    /// The metadata provider.
    /// </param>
    public LocationSourceMustNotBeEmpty(IMetadataProvider<CrashReport> metadataProvider)
        : base(metadataProvider)
    {
    }

    protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object?> context)
    {
        // Only null counts as missing, so any selected source passes; nameof keeps the target name
        // in step if the property is renamed.
        if (target.LocationSource is null)
        {
            report
                .AddRecord(ValidationStatus.Error)
                .ForRule(this)
                .AddTarget(target, nameof(target.LocationSource))
                .Append("You must select the source of the location data entered in this crash report.");
        }
    }
}
