/*
 * Raises a Warning when property ownership is public but the trafficway characteristics are not a
 * trafficway value. It checks the reverse case of the private-ownership rule, which adds a
 * Recommendation instead.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.ReferenceData;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules {
    public class TrafficwayCharacteristicsShouldNotBeNonTrafficwayWhenPropertyOwnershipIsPublic : ValidationRuleBase<CrashReport> {
        /// <summary>Initializes a new instance of the <see cref="TrafficwayCharacteristicsShouldNotBeNonTrafficwayWhenPropertyOwnershipIsPublic" /> class.</summary>
        /// <param name="metadataProvider">An <see cref="IMetadataProvider{TModel}" /> instance.</param>
        public TrafficwayCharacteristicsShouldNotBeNonTrafficwayWhenPropertyOwnershipIsPublic(IMetadataProvider<CrashReport> metadataProvider)
            : base(metadataProvider) {
        }

        /// <inheritdoc />
        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context) {
            // Either value missing means there is nothing to compare, so the rule stays silent.
            if(target.PropertyOwnership == null || target.TrafficwayCharacteristics == null) {
                return;
            }

            // Example: public ownership with IsTrafficway false gives a Warning. Private
            // ownership, or a trafficway value, passes.
            if(target.PropertyOwnership.IsPublic && !target.TrafficwayCharacteristics.IsTrafficway) {
                // The message quotes the selected characteristics Name, so the user sees which
                // value clashes with public ownership.
                report
                    .AddRecord(ValidationStatus.Warning)
                    .ForRule(this)
                    .AddTarget(target, nameof(CrashReport.TrafficwayCharacteristics))
                    .Append("When Property Ownership is public, Trafficway Characteristics should not be \"" + target.TrafficwayCharacteristics.Name + ".\"");
            }
        }
    }
}
