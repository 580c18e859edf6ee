/*
 * Reports an Invalid record when a driver has no pre-collision stability selected. The description
 * rules for this field skip a null value and rely on this rule to report it.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    using System.Collections.Generic;
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;

	public class PreCollisionStabilityMustNotBeEmpty
        : ValidationRuleBase<Driver>
    {
        public PreCollisionStabilityMustNotBeEmpty(IMetadataProvider<Driver> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Driver target, ValidationReport report, IDictionary<string, object> context)
        {
            // Only null is checked. Whether a selected value needs a description is left to the
            // separate description rules.
            if (target.PreCollisionStability == null)
            {
                report.AddRecord(ValidationStatus.Invalid)
                    .ForRule(this)
                    .AddTarget(target, nameof(Driver.PreCollisionStability))
                    .Append($"You must select the value best representing the pre-collision stability of {MetadataProvider.GetHumanReadableDescription(target)}.");
            }
        }
    }
}
