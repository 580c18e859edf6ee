/*
 * Adds a missing record when the motor carrier postal code is blank while the carrier type
 * requires carrier details and the address is not marked unknown. Its guards match the street,
 * city and state rules, so all four address checks apply under the same conditions.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class MotorCarrierAddressPostalCodeMustNotBeEmptyIfRequired : ValidationRuleBase<Vehicle>
    {
        public MotorCarrierAddressPostalCodeMustNotBeEmptyIfRequired(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // A null type returns before RequiresMotorCarrierDetails is read, which avoids a null
            // dereference.
            if (target.MotorCarrierType == null)
            {
                return;
            }

            if (!target.MotorCarrierType.RequiresMotorCarrierDetails)
            {
                return;
            }

            // An address marked unknown needs no postal code.
            if (target.IsMotorCarrierAddressUnknown)
            {
                return;
            }

            // Whitespace-only input is treated as missing.
            if (string.IsNullOrWhiteSpace(target.MotorCarrierAddressPostalCode))
            {
                report.AddRecord(ValidationStatus.Missing)
                    .ForRule(this)
                    .AddTarget(target, nameof(Vehicle.MotorCarrierAddressPostalCode))
                    .Append($"You must enter the postal code of the address of the motor carrier responsible for {MetadataProvider.GetHumanReadableDescription(target)}.");
            }
        }
    }
}
