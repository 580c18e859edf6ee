/*
 * Reports an error when the identification type is a US DOT number and the identification number
 * contains anything other than the digits 0 to 9.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class MotorCarrierIdentificationNumberMustBeNumericIfMotorCarrierIdentificationTypeIsUsdot : ValidationRuleBase<Vehicle>
    {
        public MotorCarrierIdentificationNumberMustBeNumericIfMotorCarrierIdentificationTypeIsUsdot(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // A null type, or a null or empty number, skips the check; a missing number is left to
            // MotorCarrierIdentificationNumberMustNotBeEmptyIfRequired.
            if (target.MotorCarrierIdentificationType == null || string.IsNullOrEmpty(target.MotorCarrierIdentificationNumber))
            {
                return;
            }

            // The anchored pattern ^[0-9]*$ must match the whole string, so "123456" passes while
            // "12 34" and "12-34" fail; a new Regex is built on every call.
            if (target.MotorCarrierIdentificationType.IsUsdotNumber && !new Regex("^[0-9]*$").Match(target.MotorCarrierIdentificationNumber).Success)
            {
                report.AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(Vehicle.MotorCarrierIdentificationNumber))
                    .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(Vehicle.MotorCarrierIdentificationNumber)} must be numeric if {nameof(Vehicle.MotorCarrierIdentificationType)} is US DOT.");
            }
        }
    }
}
