/*
 * Adds an error against the PoliceArrivalDate property when the report has no date for when police
 * arrived at the scene.
 */
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules;

public class PoliceArrivalDateMustNotBeEmpty : ValidationRuleBase<CrashReport>
{
    /// <summary>
    /// Initializes a new instance of the <see cref="PoliceArrivalDateMustNotBeEmpty"/> class.
    /// </summary>
    /// <param name="metadataProvider">
    /// The metadata provider.
    /// </param>
    public PoliceArrivalDateMustNotBeEmpty(IMetadataProvider<CrashReport> metadataProvider)
        : base(metadataProvider)
    {
    }

    protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object?> context)
    {
        // Only null fails here; whether arrival comes after notification or lies in the future is
        // handled by the date-time comparison rules.
        if (target.PoliceArrivalDate is null)
        {
            report
                .AddRecord(ValidationStatus.Error)
                .ForRule(this)
                .AddTarget(target, nameof(target.PoliceArrivalDate))
                .Append("You must enter the date on which police arrived at the scene of the crash.");
        }
    }
}
