/*
 * Warns when a motor carrier type has been chosen, and is not marked not-applicable, but no
 * identification type has been selected. The checks on the identification state depend on this
 * type, so they stay silent until it is filled in.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class MotorCarrierIdentificationTypeMustNotBeEmpty : ValidationRuleBase<Vehicle>
    {
        public MotorCarrierIdentificationTypeMustNotBeEmpty(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // A vehicle with no carrier type, or with a carrier type flagged IsNotApplicable,
            // needs no identification type. A missing carrier type is reported by its own rule.
            if (target.MotorCarrierType == null || target.MotorCarrierType.IsNotApplicable)
            {
                return;
            }

            // Only null triggers the warning. An identification type that is itself not applicable
            // still satisfies this rule, although the consistency rule counts it as missing.
            if (target.MotorCarrierIdentificationType == null)
            {
                report.AddRecord(ValidationStatus.Warning)
                      .ForRule(this)
                      .AddTarget(target, propertyName: nameof(target.MotorCarrierIdentificationType))
                      .Append($"You must select the type of motor carrier identification number possessed by {MetadataProvider.GetHumanReadableDescription(target)}.");
            }
        }
    }
}
