/*
 * Reports an error when a motor carrier identification number is present although the selected
 * identification type does not require one.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class MotorCarrierIdentificationNumberMustBeNullIfNotRequired : ValidationRuleBase<Vehicle>
    {
        public MotorCarrierIdentificationNumberMustBeNullIfNotRequired(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // Unlike the state description rules, a null type skips the check entirely, so a
            // number with no type chosen is not reported here.
            if (target.MotorCarrierIdentificationType == null)
            {
                return;
            }

            // When the type requires a number,
            // MotorCarrierIdentificationNumberMustNotBeEmptyIfRequired checks it instead.
            if (target.MotorCarrierIdentificationType.RequiresIdentificationNumber)
            {
                return;
            }

            // Any non-null value, even an empty string, is reported.
            if (target.MotorCarrierIdentificationNumber != null)
            {
                report.AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(Vehicle.MotorCarrierIdentificationNumber))
                    .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(Vehicle.MotorCarrierIdentificationNumber)} must be null when {nameof(Vehicle.MotorCarrierIdentificationType)} does not have the {nameof(target.MotorCarrierIdentificationType.RequiresIdentificationNumber)} tag.");
            }
        }
    }
}
