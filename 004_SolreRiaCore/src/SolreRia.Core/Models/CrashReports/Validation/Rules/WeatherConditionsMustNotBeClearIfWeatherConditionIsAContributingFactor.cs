/*
 * Fails a crash report when weather is a primary or secondary contributing factor but every
 * selected weather condition is Clear.
 */
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class WeatherConditionsMustNotBeClearIfWeatherConditionIsAContributingFactor : ValidationRuleBase<CrashReport>
    {
        public WeatherConditionsMustNotBeClearIfWeatherConditionIsAContributingFactor(IMetadataProvider<CrashReport> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            // The ?. with != true treats a missing factor like a non-weather one, so the rule
            // continues only if some factor is a weather condition.
            if (target.PrimaryContributingFactor?.IsWeatherCondition != true && target.SecondaryContributingFactor?.IsWeatherCondition != true)
            {
                return;
            }

            // A null or empty list, or any entry whose IsClear is false, ends the rule, so only an
            // all-Clear list is reported.
            if (target.WeatherConditions == null || target.WeatherConditions.Count == 0 || target.WeatherConditions.Any(x => x.IsClear == false))
            {
                return;
            }

            report.AddRecord(ValidationStatus.Failure)
                  .ForRule(this)
                  .AddTarget(target, nameof(CrashReport.WeatherConditions))
                  .Append("Weather Condition cannot be \"Clear\" if \"Weather Condition\" is a Contributing Factor.");
        }
    }
}
