/*
 * Reports an Invalid record when a driver has no vision obscurement selected. The message says "if
 * any", because a selection is needed even when nothing obscured vision.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    using System.Collections.Generic;
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;

    public class VisionObscurementMustNotBeEmpty
        : ValidationRuleBase<Driver>
    {
        public VisionObscurementMustNotBeEmpty(IMetadataProvider<Driver> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Driver target, ValidationReport report, IDictionary<string, object> context)
        {
            // Only null fails. The description rules for this field skip a null value and rely on
            // this check to report it.
            if (target.VisionObscurement == null)
            {
                report.AddRecord(ValidationStatus.Invalid)
                    .ForRule(this)
                    .AddTarget(target, nameof(Driver.VisionObscurement))
                    .Append($"You must select the object or condition that obscured the vision of {MetadataProvider.GetHumanReadableDescription(target)}, if any.");
            }
        }
    }
}
