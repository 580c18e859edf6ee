/*
 * Warns when a motor carrier identification number is longer than the length limit set on its
 * selected identification type. A missing type, a type without a limit and a null number each skip
 * the check, and Humanizer writes both lengths into the message.
 */
using System.Collections.Generic;
using Humanizer;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class MotorCarrierIdentificationNumberMustBeWithinMaximumLengthForType : ValidationRuleBase<Vehicle>
    {
        public MotorCarrierIdentificationNumberMustBeWithinMaximumLengthForType(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.MotorCarrierIdentificationType == null)
            {
                return;
            }

            // IdentificationNumberLength is optional; a type with no value has no per-type limit.
            if (!target.MotorCarrierIdentificationType.IdentificationNumberLength.HasValue)
            {
                return;
            }

            // An empty string is not null and goes on to the comparison, where length 0 never
            // exceeds a limit.
            if (target.MotorCarrierIdentificationNumber == null)
            {
                return;
            }

            // Only a longer number is warned about: with a limit of 8, an 8-character number
            // passes and a 9-character one is warned.
            if (target.MotorCarrierIdentificationNumber.Length > target.MotorCarrierIdentificationType.IdentificationNumberLength.Value)
            {
                ValidationRecord record = report.AddRecord(ValidationStatus.Warning)
                    .ForRule(this)
                    .AddTarget(target, nameof(Vehicle.MotorCarrierIdentificationNumber));
                // ToQuantity puts the count in front of the noun and makes it plural where needed,
                // giving text such as "9 characters" or "1 character".
                record.Append($"The motor carrier identification number you entered for {MetadataProvider.GetHumanReadableDescription(target)} is {"character".ToQuantity(target.MotorCarrierIdentificationNumber.Length)} long, but the maximum length for the type of identification number you have selected is {"character".ToQuantity(target.MotorCarrierIdentificationType.IdentificationNumberLength.Value)}.");
            }
        }
    }
}
