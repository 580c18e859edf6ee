/*
 * Reports an Invalid record when the driver's vision obscurement value requires a description and
 * the description is blank. It returns early when no value is selected or the value lacks
 * RequiresDescription.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    using System.Collections.Generic;
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;

    public class VisionObscurementDescriptionMustNotBeEmptyIfRequired
        : ValidationRuleBase<Driver>
    {
        public VisionObscurementDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<Driver> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Driver target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.VisionObscurement == null)
            {
                return; // the upstream validation rule ensures that this will be filled out
            }

            // No description is needed for such values. Any text entered is left to the null rule.
            if (!target.VisionObscurement.RequiresDescription)
            {
                return;
            }

            // null, "" and whitespace-only text each produce the record. Any visible character
            // passes.
            if (string.IsNullOrWhiteSpace(target.VisionObscurementDescription))
            {
                report.AddRecord(ValidationStatus.Invalid)
                    .ForRule(this)
                    .AddTarget(target, nameof(Driver.VisionObscurementDescription))
                    .Append($"You must describe the object or condition that obscured the vision of {MetadataProvider.GetHumanReadableDescription(target)}.");
            }
        }
    }
}
