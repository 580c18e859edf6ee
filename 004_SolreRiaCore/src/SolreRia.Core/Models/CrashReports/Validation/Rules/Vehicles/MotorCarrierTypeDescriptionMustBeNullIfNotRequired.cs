/*
 * Reports an Error when a motor carrier type description is present but the selected carrier type,
 * if any, is not flagged RequiresDescription. Together with the rule that demands a description
 * when one is required, it keeps the description present only for types that require it.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class MotorCarrierTypeDescriptionMustBeNullIfNotRequired : ValidationRuleBase<Vehicle>
    {
        public MotorCarrierTypeDescriptionMustBeNullIfNotRequired(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // Only a non-null type with RequiresDescription is allowed a description. A null type
            // falls through, so any description entered without a type is an Error.
            if (target.MotorCarrierType != null && target.MotorCarrierType.RequiresDescription)
            {
                return;
            }

            // Any non-null value, including an empty string, is rejected.
            if (target.MotorCarrierTypeDescription != null)
            {
                report.AddRecord(ValidationStatus.Error)
                      .ForRule(this)
                      .AddTarget(target, propertyName: nameof(target.MotorCarrierTypeDescription))
                      .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.MotorCarrierTypeDescription)} must be null if {nameof(target.MotorCarrierType)} does not have the RequiresDescription tag.");
            }
        }
    }
}
