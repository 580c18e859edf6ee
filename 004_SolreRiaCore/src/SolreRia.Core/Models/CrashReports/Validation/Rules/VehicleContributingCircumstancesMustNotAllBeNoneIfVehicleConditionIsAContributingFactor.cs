/*
 * Recommends that some vehicle show a defect when the primary or secondary contributing factor is
 * vehicle condition. The record appears only when every vehicle's ContributingCircumstance is set
 * and is No. It targets that property on all vehicles.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.ReferenceData;
using ECrash.Core.Models.Validation;
using System.Linq;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules {
    public class VehicleContributingCircumstancesMustNotAllBeNoneIfVehicleConditionIsAContributingFactor : ValidationRuleBase<CrashReport> {
        /// <summary>Initializes a new instance of the <see cref="VehicleContributingCircumstancesMustNotAllBeNoneIfVehicleConditionIsAContributingFactor" /> class.</summary>
        /// <param name="metadataProvider">An <see cref="IMetadataProvider{TModel}" /> instance.</param>
        public VehicleContributingCircumstancesMustNotAllBeNoneIfVehicleConditionIsAContributingFactor(IMetadataProvider<CrashReport> metadataProvider)
            : base(metadataProvider) {
        }

        /// <inheritdoc />
        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context) {
            // && binds tighter than ||: either factor counts, and each is null-checked before
            // IsVehicleCondition is read.
            if(target.PrimaryContributingFactor != null && target.PrimaryContributingFactor.IsVehicleCondition || target.SecondaryContributingFactor != null && target.SecondaryContributingFactor.IsVehicleCondition) {
                // A vehicle with no circumstance, or with any value other than No, is enough to
                // suppress the record. With no vehicles, Any is false, so a record is added that
                // has no targets. Example: two vehicles both set to No give a record. Set one to
                // null and nothing is reported.
                if(target.Vehicles.Any(v => v.ContributingCircumstance == null || !v.ContributingCircumstance.IsNo)) {
                    return;
                }

                // All vehicles are targeted, because any one of them could carry the defect.
                report
                    .AddRecord(ValidationStatus.Recommendation)
                    .ForRule(this)
                    .AddTargets(target.Vehicles, nameof(Vehicle.ContributingCircumstance))
                    .Append("At least one vehicle must have a defect if \"Vehicle Condition\" is a Contributing Factor.");
            }
        }
    }
}
