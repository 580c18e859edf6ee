/*
 * Warns when a vehicle has no motor carrier type selected. Most other motor carrier rules return
 * early on a null type, so this is the rule that reports that case, and the message asks for a
 * type even when no carrier applies.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class MotorCarrierTypeMustNotBeEmpty : ValidationRuleBase<Vehicle>
    {
        public MotorCarrierTypeMustNotBeEmpty(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // Only null triggers the warning. A "No" or not-applicable type is a valid selection.
            if (target.MotorCarrierType == null)
            {
                report.AddRecord(ValidationStatus.Warning)
                      .ForRule(this)
                      .AddTarget(target, propertyName: nameof(target.MotorCarrierType))
                      .Append($"You must select the type of motor carrier (if any) responsible for {MetadataProvider.GetHumanReadableDescription(target)}.");
            }
        }
    }
}
