/*
 * Reports an error when the motor carrier identification state has a description but the state is
 * absent or is not tagged as requiring one.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class MotorCarrierIdentificationStateDescriptionMustBeNullIfNotRequired : ValidationRuleBase<Vehicle>
    {
        public MotorCarrierIdentificationStateDescriptionMustBeNullIfNotRequired(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // The only case that permits a description is a selected state that requires it; a
            // null state falls through, so a description with no state is reported.
            if (target.MotorCarrierIdentificationState != null && target.MotorCarrierIdentificationState.RequiresDescription)
            {
                return;
            }

            // Only null passes, so an empty string is still an error.
            if (target.MotorCarrierIdentificationStateDescription != null)
            {
                report.AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(Vehicle.MotorCarrierIdentificationStateDescription))
                    .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(Vehicle.MotorCarrierIdentificationStateDescription)} must be null if {nameof(target.MotorCarrierIdentificationState)} does not have the RequiresDescription tag.");
            }
        }
    }
}
