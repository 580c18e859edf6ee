/*
 * Marks a crash report incomplete when no weather condition has been selected, targeting the
 * WeatherConditions property.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class WeatherConditionsMustNotBeEmpty : ValidationRuleBase<CrashReport>
    {
        public WeatherConditionsMustNotBeEmpty(IMetadataProvider<CrashReport> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            // Count is read directly, so the list must be non-null here; any single selection,
            // even Clear, satisfies the rule.
            if (target.WeatherConditions.Count == 0)
            {
                report.AddRecord(ValidationStatus.Incomplete)
                      .ForRule(this)
                      .AddTarget(target, nameof(CrashReport.WeatherConditions))
                      .Append($"You must select the weather conditions that were present at the time of the crash.");
            }
        }
    }
}
