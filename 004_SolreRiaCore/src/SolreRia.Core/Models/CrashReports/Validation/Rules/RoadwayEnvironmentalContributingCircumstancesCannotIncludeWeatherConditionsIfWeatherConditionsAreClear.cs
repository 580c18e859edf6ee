/*
 * Raises an error when weather is listed as a roadway environmental contributing circumstance
 * while the recorded weather conditions include Clear.
 */
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules {
    public class RoadwayEnvironmentalContributingCircumstancesCannotIncludeWeatherConditionsIfWeatherConditionsAreClear : ValidationRuleBase<CrashReport> {
        public RoadwayEnvironmentalContributingCircumstancesCannotIncludeWeatherConditionsIfWeatherConditionsAreClear(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider) {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context) {
            // Either list being empty ends the check early, since there is nothing to contradict.
            // Count is read directly, so both lists must be non-null.
            if (target.RoadwayEnvironmentalContributingCircumstances.Count == 0) return;
            if (target.WeatherConditions.Count == 0) return;
            // Fails only when both tests hold at once. For example, a weather-tagged circumstance
            // alongside conditions holding a Clear entry plus another entry still errors, because
            // any Clear entry counts.
            if (target.RoadwayEnvironmentalContributingCircumstances.Any(x => x.IsWeatherConditions)) {
                if (target.WeatherConditions.Any(x => x.IsClear)) {
                    report.AddRecord(ValidationStatus.Error).ForRule(this).AddTarget(target, "RoadwayEnvironmentalContributingCircumstances").AddTarget(target, "WeatherConditions").Append("Weather cannot be a contributing circumstance to the crash if the weather was clear.");
                }
            }
        }
    }
}
