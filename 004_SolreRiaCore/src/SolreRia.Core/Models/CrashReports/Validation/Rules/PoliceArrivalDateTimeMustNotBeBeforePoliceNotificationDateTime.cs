/*
 * Warns when police are recorded as arriving before they were notified, by comparing the combined
 * arrival and notification date-time values. The warning is attached to the arrival date and
 * arrival time fields.
 */
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules;

public class PoliceArrivalDateTimeMustNotBeBeforePoliceNotificationDateTime : ValidationRuleBase<CrashReport>
{
    /// <summary>
    /// Initializes a new instance of the <see cref="PoliceArrivalDateTimeMustNotBeBeforePoliceNotificationDateTime"/> class.
    /// </summary>
    /// <param name="metadataProvider">
    /// The metadata provider.
    /// </param>
    public PoliceArrivalDateTimeMustNotBeBeforePoliceNotificationDateTime(IMetadataProvider<CrashReport> metadataProvider)
        : base(metadataProvider)
    {
    }

    protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object?> context)
    {
        // Both timestamps need their combined value and their separate time, so a report missing
        // either part of either one is skipped with no record.
        if (!target.PoliceNotificationDateTime.HasValue || !target.PoliceNotificationTime.HasValue)
        {
            return;
        }

        if (!target.PoliceArrivalDateTime.HasValue || !target.PoliceArrivalTime.HasValue)
        {
            return;
        }

        // The comparison is strict, so arrival at the same instant as notification passes. For
        // example, notification at 09:10 and arrival at 09:05 warns.
        if (target.PoliceArrivalDateTime.Value < target.PoliceNotificationDateTime.Value)
        {
            report
                .AddRecord(ValidationStatus.Warning)
                .ForRule(this)
                .AddTarget(target, nameof(target.PoliceArrivalDate))
                .AddTarget(target, nameof(target.PoliceArrivalTime))
                .Append("The police arrival date/time cannot be before the police notification date/time.");
        }
    }
}
