/*
 * Reports one error when the motor carrier address is marked unknown but any of its street, city,
 * state or postal code fields is still set. That single record then receives a target for each
 * field that is set, so it points at every offending field rather than just one.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class MotorCarrierAddressMustBeNullIfUnknown : ValidationRuleBase<Vehicle>
    {
        public MotorCarrierAddressMustBeNullIfUnknown(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.IsMotorCarrierAddressUnknown)
            {
                // An empty string is not null, so it still triggers the error.
                if (target.MotorCarrierAddressStreet != null || target.MotorCarrierAddressCity != null || target.MotorCarrierAddressState != null || target.MotorCarrierAddressPostalCode != null)
                {
                    // The record is kept in a variable, unlike the chained calls in the other
                    // rules, because targets are added to it conditionally afterwards.
                    ValidationRecord record = report.AddRecord(ValidationStatus.Error)
                        .ForRule(this)
                        .Append($"{MetadataProvider.GetCodeDescription(target)} address fields must be null if {nameof(Vehicle.IsMotorCarrierAddressUnknown)} is true.");

                    // Each check adds a target only for a field that is set; with only city and
                    // state set, the record gets exactly those two targets.
                    if (target.MotorCarrierAddressStreet != null)
                    {
                        record.AddTarget(target, nameof(Vehicle.MotorCarrierAddressStreet));
                    }

                    if (target.MotorCarrierAddressCity != null)
                    {
                        record.AddTarget(target, nameof(Vehicle.MotorCarrierAddressCity));
                    }

                    if (target.MotorCarrierAddressState != null)
                    {
                        record.AddTarget(target, nameof(Vehicle.MotorCarrierAddressState));
                    }

                    if (target.MotorCarrierAddressPostalCode != null)
                    {
                        record.AddTarget(target, nameof(Vehicle.MotorCarrierAddressPostalCode));
                    }
                }
            }
        }
    }
}
