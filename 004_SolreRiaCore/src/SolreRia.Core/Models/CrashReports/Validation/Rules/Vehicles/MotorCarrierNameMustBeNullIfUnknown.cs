/*
 * Reports an Error when the motor carrier name is marked unknown yet still holds a value, so the
 * name is either entered or flagged unknown, never both.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class MotorCarrierNameMustBeNullIfUnknown : ValidationRuleBase<Vehicle>
    {
        public MotorCarrierNameMustBeNullIfUnknown(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // The test is "!= null", not IsNullOrWhiteSpace. An empty or whitespace string
            // therefore still violates the rule while the unknown flag is set.
            if (target.IsMotorCarrierNameUnknown && target.MotorCarrierName != null)
            {
                // The message uses the code description and property names, not user-facing
                // wording, unlike the "must not be empty" warnings.
                report.AddRecord(ValidationStatus.Error)
                      .ForRule(this)
                      .AddTarget(target, propertyName: nameof(target.MotorCarrierName))
                      .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.MotorCarrierName)} must be null if {nameof(target.IsMotorCarrierNameUnknown)} is true.");
            }
        }
    }
}
