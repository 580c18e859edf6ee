/*
 * Reports an Invalid record when the driver's pre-collision stability requires a description and
 * the description is blank. A missing stability value or one without RequiresDescription ends the
 * check with no record.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    using System.Collections.Generic;
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;

    public class PreCollisionStabilityDescriptionMustNotBeEmptyIfRequired
        : ValidationRuleBase<Driver>
    {
        public PreCollisionStabilityDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<Driver> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Driver target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.PreCollisionStability == null)
            {
                return; // the upstream validation rule ensures that this will be filled out
            }

            // No record here. Any text entered for such a value is the null rule's concern.
            if (!target.PreCollisionStability.RequiresDescription)
            {
                return;
            }

            // null, "" and whitespace-only text all fail this test. Any visible character passes.
            if (string.IsNullOrWhiteSpace(target.PreCollisionStabilityDescription))
            {
                report.AddRecord(ValidationStatus.Invalid)
                    .ForRule(this)
                    .AddTarget(target, nameof(Driver.PreCollisionStabilityDescription))
                    .Append($"You must describe the pre-collision stability of {MetadataProvider.GetHumanReadableDescription(target)}.");
            }
        }
    }
}
