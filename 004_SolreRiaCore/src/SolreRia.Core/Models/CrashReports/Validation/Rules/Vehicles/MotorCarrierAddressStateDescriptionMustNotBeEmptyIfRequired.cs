/*
 * Adds a missing record when the selected motor carrier address state requires a description but
 * none is given. Unlike the street, city, state and postal code rules, it does not check the
 * carrier type or the unknown-address flag.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class MotorCarrierAddressStateDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<Vehicle>
    {
        public MotorCarrierAddressStateDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // With no state selected no description is required;
            // MotorCarrierAddressStateMustNotBeEmptyIfRequired checks the state itself.
            if (target.MotorCarrierAddressState == null)
            {
                return;
            }

            if (!target.MotorCarrierAddressState.RequiresDescription)
            {
                return;
            }

            // Null, empty and whitespace-only descriptions are all reported.
            if (string.IsNullOrWhiteSpace(target.MotorCarrierAddressStateDescription))
            {
                report.AddRecord(ValidationStatus.Missing)
                    .ForRule(this)
                    .AddTarget(target, nameof(Vehicle.MotorCarrierAddressStateDescription))
                    .Append($"You must describe the state from the address of the motor carrier responsible for {MetadataProvider.GetHumanReadableDescription(target)}.");
            }
        }
    }
}
