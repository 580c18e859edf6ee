/*
 * Warns when the non-motorist's receiving medical facility has RequiresDescription set but its
 * description is null, empty or whitespace. Two early returns skip the check when no facility is
 * chosen or the facility needs no text.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists
{
    public class MedicalFacilityReceivingPatientDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<NonMotorist>
    {
        public MedicalFacilityReceivingPatientDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<NonMotorist> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(NonMotorist target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.MedicalFacilityReceivingPatient == null)
            {
                return;
            }

            if (!target.MedicalFacilityReceivingPatient.RequiresDescription)
            {
                return;
            }

            // Whitespace-only text counts as missing. A requiring facility with a description of
            // two spaces produces one Warning record on
            // MedicalFacilityReceivingPatientDescription.
            if (string.IsNullOrWhiteSpace(target.MedicalFacilityReceivingPatientDescription))
            {
                report
                    .AddRecord(ValidationStatus.Warning)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.MedicalFacilityReceivingPatientDescription))
                    .Append($"You must describe the medical facility that first received {MetadataProvider.GetHumanReadableDescription(target)}.");
            }
        }
    }
}
