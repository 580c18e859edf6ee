/*
 * Reports an Errored record when a driver has a vision obscurement description that the selected
 * obscurement value does not call for. Both a null obscurement and one without RequiresDescription
 * allow no text.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    using System.Collections.Generic;
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;

    public class VisionObscurementDescriptionMustBeNullIfNotRequired
        : ValidationRuleBase<Driver>
    {
        public VisionObscurementDescriptionMustBeNullIfNotRequired(IMetadataProvider<Driver> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Driver target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.VisionObscurement == null || !target.VisionObscurement.RequiresDescription)
            {
                // The test is against null only. For example, VisionObscurement null with
                // description "" is still reported.
                if (target.VisionObscurementDescription != null)
                {
                    // Errored status and code-level names mark this as a data error, unlike the
                    // Invalid prompts in the companion rules.
                    report.AddRecord(ValidationStatus.Errored)
                        .ForRule(this)
                        .AddTarget(target, nameof(Driver.VisionObscurementDescription))
                        .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(Driver.VisionObscurementDescription)} must be null if {nameof(Driver.VisionObscurement)} does not have the RequiresDescription tag.");
                }
            }
        }
    }
}
