/*
 * Warns when the selected motor carrier identification type is flagged RequiresIdentificationState
 * but no identification state has been chosen. Null or non-requiring types produce nothing here;
 * the opposite case, a state set without being required, is an Error in a separate rule.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class MotorCarrierIdentificationStateMustNotBeEmptyIfRequired : ValidationRuleBase<Vehicle>
    {
        public MotorCarrierIdentificationStateMustNotBeEmptyIfRequired(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // A missing identification type is reported by the rule that requires the type itself,
            // so this rule stays silent.
            if (target.MotorCarrierIdentificationType == null)
            {
                return;
            }

            // Types without the RequiresIdentificationState flag need no state, so there is
            // nothing to check.
            if (!(target.MotorCarrierIdentificationType.RequiresIdentificationState))
            {
                return;
            }

            // Only null counts as missing. Any selected state satisfies the rule, and whether it
            // needs a description is checked elsewhere.
            if (target.MotorCarrierIdentificationState == null)
            {
                report.AddRecord(ValidationStatus.Warning)
                      .ForRule(this)
                      .AddTarget(target, propertyName: nameof(target.MotorCarrierIdentificationState))
                      .Append($"You must enter the state that issued the identification number of the motor carrier responsible for {MetadataProvider.GetHumanReadableDescription(target)}.");
            }
        }
    }
}
