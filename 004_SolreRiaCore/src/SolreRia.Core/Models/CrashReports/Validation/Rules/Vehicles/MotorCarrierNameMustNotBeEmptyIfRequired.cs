/*
 * Warns when the carrier type requires motor carrier details, the name is not marked unknown, and
 * the name is null, empty or whitespace. The three early returns let a user satisfy the rule
 * either by entering a name or by ticking the unknown flag.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class MotorCarrierNameMustNotBeEmptyIfRequired : ValidationRuleBase<Vehicle>
    {
        public MotorCarrierNameMustNotBeEmptyIfRequired(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // A missing carrier type is reported by the rule that requires the type.
            if (target.MotorCarrierType == null)
            {
                return;
            }

            if (!(target.MotorCarrierType.RequiresMotorCarrierDetails))
            {
                return;
            }

            // Marking the name unknown is an accepted alternative to entering it. The separate
            // null-if-unknown rule then requires the name field itself to be null.
            if (target.IsMotorCarrierNameUnknown)
            {
                return;
            }

            // Whitespace-only names count as empty here. With the unknown flag set, however, any
            // non-null value, even whitespace, is an Error in the other rule.
            if (string.IsNullOrWhiteSpace(target.MotorCarrierName))
            {
                report.AddRecord(ValidationStatus.Warning)
                      .ForRule(this)
                      .AddTarget(target, propertyName: nameof(target.MotorCarrierName))
                      .Append($"You must enter the name of the motor carrier responsible for {MetadataProvider.GetHumanReadableDescription(target)}.");
            }
        }
    }
}
