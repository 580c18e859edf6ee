/*
 * Warns when the carrier type requires motor carrier details, the phone number is not marked
 * unknown, and the number is null, empty or whitespace. It follows the same early-return sequence
 * as the name rule, but its record points at both the phone field and the unknown flag, so either
 * one can clear the warning.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class MotorCarrierPhoneNumberMustNotBeEmptyIfRequired : ValidationRuleBase<Vehicle>
    {
        public MotorCarrierPhoneNumberMustNotBeEmptyIfRequired(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.MotorCarrierType == null)
            {
                return;
            }

            if (!(target.MotorCarrierType.RequiresMotorCarrierDetails))
            {
                return;
            }

            // Ticking the unknown flag satisfies the rule. The message presents that choice as
            // "Not Collected".
            if (target.IsMotorCarrierPhoneNumberUnknown)
            {
                return;
            }

            // No format check happens here. Any non-whitespace text passes.
            if (string.IsNullOrWhiteSpace(target.MotorCarrierPhoneNumber))
            {
                // Two targets are added so the warning attaches to the phone field and to the
                // unknown checkbox, the two ways to resolve it.
                report.AddRecord(ValidationStatus.Warning)
                      .ForRule(this)
                      .AddTarget(target, propertyName: nameof(target.MotorCarrierPhoneNumber))
                      .AddTarget(target, propertyName: nameof(target.IsMotorCarrierPhoneNumberUnknown))
                      .Append($"You must enter the phone number of the motor carrier responsible for {MetadataProvider.GetHumanReadableDescription(target)} or select Not Collected.");
            }
        }
    }
}
