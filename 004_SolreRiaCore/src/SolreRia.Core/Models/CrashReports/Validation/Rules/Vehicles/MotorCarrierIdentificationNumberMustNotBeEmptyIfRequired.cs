/*
 * Adds a missing record when the selected motor carrier identification type requires a number but
 * none, or only whitespace, has been entered.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class MotorCarrierIdentificationNumberMustNotBeEmptyIfRequired : ValidationRuleBase<Vehicle>
    {
        public MotorCarrierIdentificationNumberMustNotBeEmptyIfRequired(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // With no identification type chosen nothing is required.
            if (target.MotorCarrierIdentificationType == null)
            {
                return;
            }

            // Types without RequiresIdentificationNumber are handled the other way by
            // MotorCarrierIdentificationNumberMustBeNullIfNotRequired, which requires the number
            // to be null.
            if (!target.MotorCarrierIdentificationType.RequiresIdentificationNumber)
            {
                return;
            }

            // Whitespace-only input counts as missing, which the US DOT numeric rule does not
            // check because it returns early only for null or empty.
            if (string.IsNullOrWhiteSpace(target.MotorCarrierIdentificationNumber))
            {
                report.AddRecord(ValidationStatus.Missing)
                    .ForRule(this)
                    .AddTarget(target, nameof(Vehicle.MotorCarrierIdentificationNumber))
                    .Append($"You must enter the identification number of the motor carrier responsible for {MetadataProvider.GetHumanReadableDescription(target)}.");
            }
        }
    }
}
