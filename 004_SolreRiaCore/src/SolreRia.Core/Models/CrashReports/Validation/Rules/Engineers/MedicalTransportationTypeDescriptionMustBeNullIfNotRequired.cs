/*
 * Warns when an engineer has a medical transportation description that the chosen transportation
 * type does not call for. The description counts as unneeded when MedicalTransportationType is
 * null or its RequiresDescription flag is false. The companion rule below errors when a required
 * description is missing.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Engineers
{
    using System.Collections.Generic;
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;

    public class MedicalTransportationTypeDescriptionMustBeNullIfNotRequired : ValidationRuleBase<Engineer>
    {
        public MedicalTransportationTypeDescriptionMustBeNullIfNotRequired(IMetadataProvider<Engineer> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Engineer target, ValidationReport report, IDictionary<string, object> context)
        {
            // A type that is not set is handled like an untagged type, so a leftover description
            // is still reported.
            if (target.MedicalTransportationType == null || !target.MedicalTransportationType.RequiresDescription)
            {
                // Only null passes, so an empty string still triggers the warning.
                if (target.MedicalTransportationTypeDescription != null)
                {
                    // The result is a Warning whose message names code-level properties rather
                    // than using human-readable wording.
                    report
                        .AddRecord(ValidationStatus.Warning)
                        .ForRule(this)
                        .AddTarget(target, nameof(target.MedicalTransportationTypeDescription))
                        .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.MedicalTransportationTypeDescription)} must be null if {nameof(target.MedicalTransportationType)} does not have the RequiresDescription tag.");
                }
            }
        }
    }
}
