/*
 * Errors when a weather conditions description is present although none of the selected conditions
 * requires one.
 */
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class WeatherConditionsDescriptionMustBeNullIfNotRequired : ValidationRuleBase<CrashReport>
    {
        public WeatherConditionsDescriptionMustBeNullIfNotRequired(IMetadataProvider<CrashReport> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            // Only null passes: an empty or whitespace string still raises the error, and an empty
            // condition list counts as requiring no description. The message begins with the
            // metadata provider's code description of the report.
            if (!target.WeatherConditions.Any(x => x.RequiresDescription) && target.WeatherConditionsDescription != null)
            {
                report.AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(CrashReport.WeatherConditionsDescription))
                    .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(CrashReport.WeatherConditionsDescription)} must be null if {nameof(CrashReport.WeatherConditions)} does not have the RequiresDescription tag.");
            }
        }
    }
}
