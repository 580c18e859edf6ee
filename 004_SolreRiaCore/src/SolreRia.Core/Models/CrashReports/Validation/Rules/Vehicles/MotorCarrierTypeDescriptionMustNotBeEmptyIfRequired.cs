/*
 * Warns when the selected motor carrier type is flagged RequiresDescription but its description is
 * null, empty or whitespace. A null type or a type that needs no description produces nothing
 * here.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class MotorCarrierTypeDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<Vehicle>
    {
        public MotorCarrierTypeDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // A missing type is reported by the rule that requires the carrier type itself.
            if (target.MotorCarrierType == null)
            {
                return;
            }

            if (!(target.MotorCarrierType.RequiresDescription))
            {
                return;
            }

            // A whitespace-only description counts as empty for this warning. Under the
            // null-if-not-required rule, however, it would still be a value.
            if (string.IsNullOrWhiteSpace(target.MotorCarrierTypeDescription))
            {
                report.AddRecord(ValidationStatus.Warning)
                      .ForRule(this)
                      .AddTarget(target, propertyName: nameof(target.MotorCarrierTypeDescription))
                      .Append($"You must describe the type of motor carrier responsible for {MetadataProvider.GetHumanReadableDescription(target)}.");
            }
        }
    }
}
