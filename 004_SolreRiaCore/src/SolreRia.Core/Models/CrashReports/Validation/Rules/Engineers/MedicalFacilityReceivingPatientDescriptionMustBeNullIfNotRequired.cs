/*
 * Warns when an engineer has a description of the receiving medical facility that the chosen
 * facility does not call for. The description is treated as unneeded when
 * MedicalFacilityReceivingPatient is null or lacks the RequiresDescription flag. The companion
 * rule below errors when a required description is blank.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Engineers
{
    using System.Collections.Generic;
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;

    public class MedicalFacilityReceivingPatientDescriptionMustBeNullIfNotRequired : ValidationRuleBase<Engineer>
    {
        public MedicalFacilityReceivingPatientDescriptionMustBeNullIfNotRequired(IMetadataProvider<Engineer> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Engineer target, ValidationReport report, IDictionary<string, object> context)
        {
            // A facility that is not set counts the same as an untagged one, so a leftover
            // description is still flagged.
            if (target.MedicalFacilityReceivingPatient == null || !target.MedicalFacilityReceivingPatient.RequiresDescription)
            {
                // Only null passes, so an empty or whitespace string still triggers the warning,
                // unlike the whitespace-tolerant test in the companion rule.
                if (target.MedicalFacilityReceivingPatientDescription != null)
                {
                    // The status is Warning, and the message uses the code description and
                    // property names rather than human-readable text.
                    report
                        .AddRecord(ValidationStatus.Warning)
                        .ForRule(this)
                        .AddTarget(target, nameof(target.MedicalFacilityReceivingPatientDescription))
                        .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.MedicalFacilityReceivingPatientDescription)} must be null if {nameof(target.MedicalFacilityReceivingPatient)} does not have the RequiresDescription tag.");
                }
            }
        }
    }
}
