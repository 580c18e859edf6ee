/*
 * Checks a crash report's local case number against the formats an agency has set up, but only
 * when the caller puts that agency's settings in the validation context under the key
 * "AgencySettings" and those settings belong to the report's agency. A blank number is an error. A
 * number that matches none of the formats is a warning that lists the description of every format.
 */
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules;

public class LocalCaseNumberMustMatchAConfiguredFormatIfApplicable : ValidationRuleBase<CrashReport>
{
    /// <summary>
    /// Initializes a new instance of the <see cref="LocalCaseNumberMustMatchAConfiguredFormatIfApplicable"/> class.
    /// </summary>
    /// <param name="metadataProvider">
    /// The metadata provider.
    /// </param>
    public LocalCaseNumberMustMatchAConfiguredFormatIfApplicable(IMetadataProvider<CrashReport> metadataProvider)
        : base(metadataProvider)
    {
    }

    protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object?> context)
    {
        // A missing key, a null value, a different agency id or an empty format list each end the
        // check with no record, so agencies without formats never have to enter a number.
        if (!context.TryGetValue(nameof(AgencySettings), out AgencySettings? agencySettings))
        {
            return;
        }

        if (agencySettings is null)
        {
            return;
        }

        if (agencySettings.Id != target.AgencyId)
        {
            return;
        }

        if (agencySettings.LocalCaseNumberFormats.Count == 0)
        {
            return;
        }

        if (string.IsNullOrWhiteSpace(target.LocalCaseNumber))
        {
            report
                .AddRecord(ValidationStatus.Error)
                .ForRule(this)
                .AddTarget(target, nameof(target.LocalCaseNumber))
                .Append("Your agency requires a local case number to be entered on the crash report.");

            return;
        }

        // The first matching format ends the check. For example, with two formats, a number that
        // fails the first but matches the second passes and adds no record.
        foreach (var format in agencySettings.LocalCaseNumberFormats)
        {
            if (format.IsMatch(target.LocalCaseNumber))
            {
                return;
            }
        }

        var record = report
            .AddRecord(ValidationStatus.Warning)
            .ForRule(this)
            .AddTarget(target, nameof(CrashReport.LocalCaseNumber))
            .AppendLine("The local case number must match one of the formats defined by your agency administrator.")
            .Append("Valid formats for your agency are:");

        foreach (var format in agencySettings.LocalCaseNumberFormats)
        {
            record
                .AppendLine()
                .Append(format.Description);
        }
    }
}
