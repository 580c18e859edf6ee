/*
 * Warns when a vehicle's motor carrier identification state is one that requires a description,
 * but the description is null, empty or only whitespace. The record targets only the description
 * property, and the message names the vehicle through the metadata provider's human-readable
 * description.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class MotorCarrierIdentificationStateDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<Vehicle>
    {
        public MotorCarrierIdentificationStateDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // With no state selected there is nothing to describe. A missing state is reported by
            // the separate rule that checks the state when the identification type requires one.
            if (target.MotorCarrierIdentificationState == null)
            {
                return;
            }

            // Only states flagged RequiresDescription need text. For other states a description is
            // neither demanded nor rejected here.
            if (!(target.MotorCarrierIdentificationState.RequiresDescription))
            {
                return;
            }

            // IsNullOrWhiteSpace treats "   " the same as null or "", so blank input still
            // produces the warning.
            if (string.IsNullOrWhiteSpace(target.MotorCarrierIdentificationStateDescription))
            {
                report.AddRecord(ValidationStatus.Warning)
                      .ForRule(this)
                      .AddTarget(target, propertyName: nameof(target.MotorCarrierIdentificationStateDescription))
                      .Append($"You must describe the state that issued the identification number for the motor carrier responsible for {MetadataProvider.GetHumanReadableDescription(target)}.");
            }
        }
    }
}
