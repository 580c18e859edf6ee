/*
 * Adds an error against the PoliceNotificationDate property when the report has no date for when
 * police were notified.
 */
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules;

public class PoliceNotificationDateMustNotBeEmpty : ValidationRuleBase<CrashReport>
{
    /// <summary>
    /// Initializes a new instance of the <see cref="PoliceNotificationDateMustNotBeEmpty"/> class.
    /// </summary>
    /// <param name="metadataProvider">
    /// The metadata provider.
    /// </param>
    public PoliceNotificationDateMustNotBeEmpty(IMetadataProvider<CrashReport> metadataProvider)
        : base(metadataProvider)
    {
    }

    protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object?> context)
    {
        // Only null fails here; the arrival-versus-notification rule compares this date only
        // through the combined notification date-time.
        if (target.PoliceNotificationDate is null)
        {
            report
                .AddRecord(ValidationStatus.Error)
                .ForRule(this)
                .AddTarget(target, nameof(target.PoliceNotificationDate))
                .Append("You must enter the date on which police were notified of the crash.");
        }
    }
}
