/*
 * Raises an error when the receiving medical facility is flagged RequiresDescription but its
 * description is null, empty or whitespace. The early returns skip an unset facility and an
 * untagged one, so the text is judged only after a tagged facility is chosen.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Engineers
{
    using System.Collections.Generic;
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;

    public class MedicalFacilityReceivingPatientDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<Engineer>
    {
        public MedicalFacilityReceivingPatientDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<Engineer> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Engineer target, ValidationReport report, IDictionary<string, object> context)
        {
            // A null facility has no flag to read, so the rule stops here.
            if (target.MedicalFacilityReceivingPatient == null)
            {
                return;
            }

            if (!target.MedicalFacilityReceivingPatient.RequiresDescription)
            {
                return;
            }

            // For example, a tagged facility with "  " as its description yields one Error record
            // on the description field.
            if (string.IsNullOrWhiteSpace(target.MedicalFacilityReceivingPatientDescription))
            {
                report
                    .AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.MedicalFacilityReceivingPatientDescription))
                    .Append($"You must describe the medical facility that first received {MetadataProvider.GetHumanReadableDescription(target)}.");
            }
        }
    }
}
