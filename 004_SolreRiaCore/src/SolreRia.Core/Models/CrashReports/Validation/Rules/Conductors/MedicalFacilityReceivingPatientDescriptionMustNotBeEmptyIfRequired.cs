/*
 * Reports an Error when the Conductor's MedicalFacilityReceivingPatient has RequiresDescription
 * but its description is null, empty or whitespace. Together with the must-be-null rule, this
 * means a description exists exactly when the facility's tag calls for one.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Conductors
{
    public class MedicalFacilityReceivingPatientDescriptionMustNotBeEmptyIfRequired
        : ValidationRuleBase<Conductor>
    {
        public MedicalFacilityReceivingPatientDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<Conductor> metadataProvider)
            : base(metadataProvider)
        {
        }

        
        protected override void ValidateCore(Conductor target, ValidationReport report, IDictionary<string, object> context)
        {
            // A missing facility, or one without the tag, returns with no record. For example, a
            // tagged facility with description " " fails, while the same value with no facility is
            // handled by the must-be-null rule.
            if (target.MedicalFacilityReceivingPatient == null)
            {
                return;
            }
            if (!target.MedicalFacilityReceivingPatient.RequiresDescription)
            {
                return;
            }

            if (string.IsNullOrWhiteSpace(target.MedicalFacilityReceivingPatientDescription))
            {
                report
                    .AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(Conductor.MedicalFacilityReceivingPatientDescription))
                    .Append($"You must describe the medical facility that first received {MetadataProvider.GetHumanReadableDescription(target)}.");
            }
        }
    }
}
