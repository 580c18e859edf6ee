/*
 * Adds a missing record for a blank motor carrier street address when the carrier type requires
 * carrier details and the address is not marked unknown. The three guards return early in turn.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class MotorCarrierAddressStreetMustNotBeEmptyIfRequired : ValidationRuleBase<Vehicle>
    {
        public MotorCarrierAddressStreetMustNotBeEmptyIfRequired(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // Checking for null first keeps the RequiresMotorCarrierDetails read below from
            // dereferencing a null type.
            if (target.MotorCarrierType == null)
            {
                return;
            }

            if (!target.MotorCarrierType.RequiresMotorCarrierDetails)
            {
                return;
            }

            // Marking the address unknown waives the street along with the other address fields.
            if (target.IsMotorCarrierAddressUnknown)
            {
                return;
            }

            // A street of only spaces is treated as not entered.
            if (string.IsNullOrWhiteSpace(target.MotorCarrierAddressStreet))
            {
                report.AddRecord(ValidationStatus.Missing)
                    .ForRule(this)
                    .AddTarget(target, nameof(Vehicle.MotorCarrierAddressStreet))
                    .Append($"You must enter the street address of the motor carrier responsible for {MetadataProvider.GetHumanReadableDescription(target)}.");
            }
        }
    }
}
