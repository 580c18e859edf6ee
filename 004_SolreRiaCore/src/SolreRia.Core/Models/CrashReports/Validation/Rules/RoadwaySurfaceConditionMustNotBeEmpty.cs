/*
 * Records an Error against the report's RoadwaySurfaceCondition when that property is null.
 * ValidateCore is the only logic; the record it builds names this rule and the property so the
 * message can be tied to the field.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.ReferenceData;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules {
    /// <summary>
    /// Validate:
    ///   RC704 mandatory (DR)
    /// </summary>
    public class RoadwaySurfaceConditionMustNotBeEmpty : ValidationRuleBase<CrashReport> {
        /// <summary>Initializes a new instance of the <see cref="RoadwaySurfaceConditionMustNotBeEmpty" /> class.</summary>
        /// <param name="metadataProvider">An <see cref="IMetadataProvider{TModel}" /> instance.</param>
        public RoadwaySurfaceConditionMustNotBeEmpty(IMetadataProvider<CrashReport> metadataProvider)
            : base(metadataProvider) {
        }

        /// <inheritdoc />
        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context) {
            // Only null counts as missing. Any selected reference value passes, whatever it means.
            if(target.RoadwaySurfaceCondition == null) {
                // The fluent chain builds one record in this order: the severity, the rule that
                // raised it, the target property, and then the message text.
                report
                    .AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(CrashReport.RoadwaySurfaceCondition))
                    .Append("You must select the roadway surface condition at the time of the crash.");
            }
        }
    }
}
