/*
 * Adds an error against the Longitude property when a crash report has no longitude value; no
 * other coordinate or location field is checked here.
 */
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules;

public class LongitudeMustNotBeEmpty : ValidationRuleBase<CrashReport>
{
    /// <summary>
    /// Initializes a new instance of the <see cref="LongitudeMustNotBeEmpty"/> class.
    /// </summary>
    /// <param name="metadataProvider">
    /// The metadata provider.
    /// </param>
    public LongitudeMustNotBeEmpty(IMetadataProvider<CrashReport> metadataProvider)
        : base(metadataProvider)
    {
    }

    protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object?> context)
    {
        // Null is the only failing case; no range is tested, so any value, zero included, passes.
        if (target.Longitude is null)
        {
            report
                .AddRecord(ValidationStatus.Error)
                .ForRule(this)
                .AddTarget(target, nameof(target.Longitude))
                .Append("You must provide a longitude coordinate by populating a location from a GPS device or from MapClick.");
        }
    }
}
