/*
 * Marks a crash report Incomplete, not Error, when a selected weather condition requires a
 * description but none was written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class WeatherConditionsDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<CrashReport>
    {
        public WeatherConditionsDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<CrashReport> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            // If no condition is flagged RequiresDescription, which includes an empty list, the
            // rule stops; WeatherConditionsDescriptionMustBeNullIfNotRequired covers that case.
            if (!target.WeatherConditions.Any(x => x.RequiresDescription))
            {
                return;
            }

            // Whitespace-only text counts as missing, so "   " is reported just like null.
            if (String.IsNullOrWhiteSpace(target.WeatherConditionsDescription))
            {
                report.AddRecord(ValidationStatus.Incomplete)
                      .ForRule(this)
                      .AddTarget(target, nameof(CrashReport.WeatherConditionsDescription))
                      .Append($"You must describe the weather conditions present at the time of the crash.");
            }
        }
    }
}
