/*
 * Recommends a different traffic flow direction when the chosen value is not applicable while any
 * vehicle reports a divided trafficway. A null direction, or any direction other than not
 * applicable, ends the rule early. A vehicle whose TrafficwayDivision is null counts as not
 * divided through ?? false, so only an explicit Yes triggers the record.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.ReferenceData;
using ECrash.Core.Models.Validation;
using System.Linq;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules {
    public class TrafficFlowDirectionMustNotBeNotApplicableForADividedRoad : ValidationRuleBase<CrashReport> {
        /// <summary>Initializes a new instance of the <see cref="TrafficFlowDirectionMustNotBeNotApplicableForADividedRoad" /> class.</summary>
        /// <param name="metadataProvider">An <see cref="IMetadataProvider{TModel}" /> instance.</param>
        public TrafficFlowDirectionMustNotBeNotApplicableForADividedRoad(IMetadataProvider<CrashReport> metadataProvider)
            : base(metadataProvider) {
        }

        /// <inheritdoc />
        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context) {
            // A null direction is reported by TrafficFlowDirectionMustNotBeEmpty, not here.
            if(target.TrafficFlowDirection == null) {
                return;
            }

            // Every other direction passes without looking at the vehicles.
            if(!target.TrafficFlowDirection.IsNotApplicable) {
                return;
            }

            // ReSharper disable once PossibleUnintendedReferenceComparison
            if(target.Vehicles.Any(x => x.TrafficwayDivision?.IsYes ?? false)) {
                // The message quotes the selected value as its Code in brackets followed by its
                // Name, so the user sees exactly which entry was rejected.
                report
                    .AddRecord(ValidationStatus.Recommendation)
                    .ForRule(this)
                    .AddTarget(target, nameof(CrashReport.TrafficFlowDirection))
                    .Append($"You cannot select \"[{target.TrafficFlowDirection.Code}] {target.TrafficFlowDirection.Name}\" as the traffic flow direction for a divided road.");
            }
        }
    }
}
