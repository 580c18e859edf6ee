/*
 * Adds an error against the PoliceArrivalTime property when the report has no time for when police
 * arrived at the scene.
 */
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules;

public class PoliceArrivalTimeMustNotBeEmpty : ValidationRuleBase<CrashReport>
{
    /// <summary>
    /// Initializes a new instance of the <see cref="PoliceArrivalTimeMustNotBeEmpty"/> class.
    /// </summary>
    /// <param name="metadataProvider">
    /// The metadata provider.
    /// </param>
    public PoliceArrivalTimeMustNotBeEmpty(IMetadataProvider<CrashReport> metadataProvider)
        : base(metadataProvider)
    {
    }

    protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object?> context)
    {
        // Only null fails; ordering checks for arrival use the combined date-time values in other
        // rules.
        if (target.PoliceArrivalTime is null)
        {
            report
                .AddRecord(ValidationStatus.Error)
                .ForRule(this)
                .AddTarget(target, nameof(target.PoliceArrivalTime))
                .Append("You must enter the time at which police arrived at the scene of the crash.");
        }
    }
}
