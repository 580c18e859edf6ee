/*
 * Reports an Error when a vehicle has a motor carrier identification state although its
 * identification type does not require one. It is the counterpart of the rule that warns when a
 * required state is missing, so together they keep the state set exactly when the type's
 * RequiresIdentificationState flag is true.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class MotorCarrierIdentificationStateMustBeNullIfNotRequired : ValidationRuleBase<Vehicle>
    {
        public MotorCarrierIdentificationStateMustBeNullIfNotRequired(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // With no identification type there is no flag to test, so a state entered without a
            // type passes this rule.
            if (target.MotorCarrierIdentificationType == null)
            {
                return;
            }

            // A type that requires a state is left to the rule that checks for a missing state.
            if (target.MotorCarrierIdentificationType.RequiresIdentificationState)
            {
                return;
            }

            // Any non-null state is rejected here, whatever its value. The message uses the
            // metadata provider's code description and property names rather than user-facing
            // wording.
            if (target.MotorCarrierIdentificationState != null)
            {
                report.AddRecord(ValidationStatus.Error)
                      .ForRule(this)
                      .AddTarget(target, propertyName: nameof(target.MotorCarrierIdentificationState))
                      .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.MotorCarrierIdentificationState)} must be null when {nameof(target.MotorCarrierIdentificationType)} does not have the {nameof(target.MotorCarrierIdentificationType.RequiresIdentificationState)} tag.");
            }
        }
    }
}
