/*
 * Warns when the police arrival date-time is later than the current clock time. The record targets
 * the arrival date, the arrival time and the combined property.
 */
using System;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules;

public class PoliceArrivalDateTimeMustNotBeInTheFuture : ValidationRuleBase<CrashReport>
{
    /// <summary>
    /// Initializes a new instance of the <see cref="PoliceArrivalDateTimeMustNotBeInTheFuture"/> class.
    /// </summary>
    /// <param name="metadataProvider">
    /// The metadata provider.
    /// </param>
    public PoliceArrivalDateTimeMustNotBeInTheFuture(IMetadataProvider<CrashReport> metadataProvider)
        : base(metadataProvider)
    {
    }

    protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object?> context)
    {
        if (!target.PoliceArrivalDateTime.HasValue)
        {
            return;
        }

        // DateTime.Now reads the local clock of the machine running validation; a value equal to
        // now passes, and the separate time field is not required here.
        if (target.PoliceArrivalDateTime.Value > DateTime.Now)
        {
            report
                .AddRecord(ValidationStatus.Warning)
                .ForRule(this)
                .AddTarget(target, nameof(target.PoliceArrivalDate))
                .AddTarget(target, nameof(target.PoliceArrivalTime))
                .AddTarget(target, nameof(target.PoliceArrivalDateTime))
                .Append("The police arrival date and time cannot be in the future.");
        }
    }
}
