/*
 * Recommends a change when property ownership is private but the trafficway characteristics are a
 * trafficway value. TrafficwayCharacteristicsShouldNotBeNonTrafficwayWhenPropertyOwnershipIsPublic
 * checks the opposite case at Warning level.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.ReferenceData;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules {
    public class TrafficwayCharacteristicsMustNotBeTrafficwayWhenPropertyOwnershipIsPrivate : ValidationRuleBase<CrashReport> {
        /// <summary>Initializes a new instance of the <see cref="TrafficwayCharacteristicsMustNotBeTrafficwayWhenPropertyOwnershipIsPrivate" /> class.</summary>
        /// <param name="metadataProvider">An <see cref="IMetadataProvider{TModel}" /> instance.</param>
        public TrafficwayCharacteristicsMustNotBeTrafficwayWhenPropertyOwnershipIsPrivate(IMetadataProvider<CrashReport> metadataProvider)
            : base(metadataProvider) {
        }

        /// <inheritdoc />
        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context) {
            // Either value missing means there is nothing to compare. Other rules report a null
            // characteristics value.
            if(target.PropertyOwnership == null || target.TrafficwayCharacteristics == null) {
                return;
            }

            // Example: private ownership with a characteristics value whose IsTrafficway is true
            // gives a record. Public ownership, or IsTrafficway false, gives none.
            if(target.PropertyOwnership.IsPrivate && target.TrafficwayCharacteristics.IsTrafficway) {
                // The message quotes the selected characteristics Name, with the period inside the
                // closing quote.
                report
                    .AddRecord(ValidationStatus.Recommendation)
                    .ForRule(this)
                    .AddTarget(target, nameof(CrashReport.TrafficwayCharacteristics))
                    .Append("When Property Ownership is private, Trafficway Characteristics cannot be \"" + target.TrafficwayCharacteristics.Name + ".\"");
            }
        }
    }
}
