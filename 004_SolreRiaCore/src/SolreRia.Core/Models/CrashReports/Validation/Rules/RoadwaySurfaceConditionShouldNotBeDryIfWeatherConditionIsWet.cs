/*
 * Adds an Information record when at least one weather condition is wet but the roadway surface is
 * marked dry. The rule only informs and does not raise an error, because the message itself names
 * a tunnel as the exception where both can be true.
 */
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.ReferenceData;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules {
    public class RoadwaySurfaceConditionShouldNotBeDryIfWeatherConditionIsWet : ValidationRuleBase<CrashReport> {
        /// <summary>Initializes a new instance of the <see cref="RoadwaySurfaceConditionShouldNotBeDryIfWeatherConditionIsWet" /> class.</summary>
        /// <param name="metadataProvider">An <see cref="IMetadataProvider{TModel}" /> instance.</param>
        public RoadwaySurfaceConditionShouldNotBeDryIfWeatherConditionIsWet(IMetadataProvider<CrashReport> metadataProvider)
            : base(metadataProvider) {
        }

        /// <inheritdoc />
        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context) {
            // With no surface condition there is nothing to compare.
            // RoadwaySurfaceConditionMustNotBeEmpty reports the null case.
            if(target.RoadwaySurfaceCondition == null) {
                return;
            }

            // With no weather entries, Any would already be false, so this early exit only makes
            // that case explicit.
            if(target.WeatherConditions.Count == 0) {
                return;
            }

            // Example: two weather entries, one with IsWet false and one with IsWet true, plus a
            // surface with IsDry true, give one record. A single wet entry among several is
            // enough.
            if(target.WeatherConditions.Any(weather => weather.IsWet) && target.RoadwaySurfaceCondition.IsDry) {
                report
                    .AddRecord(ValidationStatus.Information)
                    .ForRule(this)
                    .AddTarget(target, nameof(CrashReport.RoadwaySurfaceCondition))
                    .Append("Unless the crash takes place in a tunnel, roadway surface condition should not be dry if the weather is wet.");
            }
        }
    }
}
