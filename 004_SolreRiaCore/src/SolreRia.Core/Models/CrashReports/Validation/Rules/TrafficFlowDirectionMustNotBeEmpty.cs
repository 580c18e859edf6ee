/*
 * Records an Error when the report's TrafficFlowDirection is null, so a traffic flow direction
 * must always be chosen. TrafficFlowDirectionMustNotBeNotApplicableForADividedRoad skips the null
 * case and depends on this rule to report it.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.ReferenceData;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules {
    /// <summary>
    /// Validate:
    ///   RC510 mandatory (DR)
    /// </summary>
    public class TrafficFlowDirectionMustNotBeEmpty : ValidationRuleBase<CrashReport> {
        /// <summary>Initializes a new instance of the <see cref="TrafficFlowDirectionMustNotBeEmpty" /> class.</summary>
        /// <param name="metadataProvider">An <see cref="IMetadataProvider{TModel}" /> instance.</param>
        public TrafficFlowDirectionMustNotBeEmpty(IMetadataProvider<CrashReport> metadataProvider)
            : base(metadataProvider) {
        }

        /// <inheritdoc />
        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context) {
            // Only null counts as missing. A not-applicable selection passes here and is judged by
            // the divided-road rule instead.
            if(target.TrafficFlowDirection == null) {
                // The record targets the TrafficFlowDirection property of the report.
                report
                    .AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(CrashReport.TrafficFlowDirection))
                    .Append("You must select the traffic flow direction at the location of the crash.");
            }
        }
    }
}
