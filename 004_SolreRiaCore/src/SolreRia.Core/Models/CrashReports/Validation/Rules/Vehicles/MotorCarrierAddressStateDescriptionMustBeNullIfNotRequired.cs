/*
 * Reports an error when the motor carrier address state has a description but the state is absent
 * or is not tagged as requiring one.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class MotorCarrierAddressStateDescriptionMustBeNullIfNotRequired : ValidationRuleBase<Vehicle>
    {
        public MotorCarrierAddressStateDescriptionMustBeNullIfNotRequired(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // A description is allowed only for a selected state that requires it; a null state
            // falls through, so a stray description is still caught.
            if (target.MotorCarrierAddressState != null && target.MotorCarrierAddressState.RequiresDescription)
            {
                return;
            }

            // Only null passes, so an empty or whitespace string is still an error;
            // MotorCarrierAddressStateDescriptionMustNotBeEmptyIfRequired covers the opposite
            // case.
            if (target.MotorCarrierAddressStateDescription != null)
            {
                report.AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(Vehicle.MotorCarrierAddressStateDescription))
                    .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(Vehicle.MotorCarrierAddressStateDescription)} must be null if {nameof(target.MotorCarrierAddressState)} does not have the RequiresDescription tag.");
            }
        }
    }
}
