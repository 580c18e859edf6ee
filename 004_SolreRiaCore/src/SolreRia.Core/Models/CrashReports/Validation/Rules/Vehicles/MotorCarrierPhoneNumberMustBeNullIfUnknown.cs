/*
 * Reports an Error when the motor carrier phone number is marked unknown yet the phone field is
 * not null, so the field holds a number only while the unknown flag is false.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class MotorCarrierPhoneNumberMustBeNullIfUnknown : ValidationRuleBase<Vehicle>
    {
        public MotorCarrierPhoneNumberMustBeNullIfUnknown(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // Only null passes while the flag is set. An empty string is still a value and
            // triggers the Error.
            if (target.IsMotorCarrierPhoneNumberUnknown && target.MotorCarrierPhoneNumber != null)
            {
                report.AddRecord(ValidationStatus.Error)
                      .ForRule(this)
                      .AddTarget(target, propertyName: nameof(target.MotorCarrierPhoneNumber))
                      .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.MotorCarrierPhoneNumber)} must be null if {nameof(target.IsMotorCarrierPhoneNumberUnknown)} is true.");
            }
        }
    }
}
