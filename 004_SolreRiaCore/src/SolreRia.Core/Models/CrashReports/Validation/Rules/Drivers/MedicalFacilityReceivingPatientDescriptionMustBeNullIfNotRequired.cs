/*
 * Reports an Error when a description of the receiving medical facility is present but no facility
 * is selected, or the selected facility lacks the RequiresDescription tag. It is the counterpart
 * of the rule that warns when a required facility description is blank, so the two together tie
 * the description to the facility choice.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    public class MedicalFacilityReceivingPatientDescriptionMustBeNullIfNotRequired : ValidationRuleBase<Driver>
    {
        public MedicalFacilityReceivingPatientDescriptionMustBeNullIfNotRequired(IMetadataProvider<Driver> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Driver target, ValidationReport report, IDictionary<string, object> context)
        {
            // A null facility is treated the same as a facility without the tag, so a description
            // left after the facility is cleared is flagged.
            if (target.MedicalFacilityReceivingPatient == null || !target.MedicalFacilityReceivingPatient.RequiresDescription)
            {
                // Only null passes; an empty string is still reported as an Error.
                if (target.MedicalFacilityReceivingPatientDescription != null)
                {
                    report
                        .AddRecord(ValidationStatus.Error)
                        .ForRule(this)
                        .AddTarget(target, nameof(target.MedicalFacilityReceivingPatientDescription))
                        .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.MedicalFacilityReceivingPatientDescription)} must be null if {nameof(target.MedicalFacilityReceivingPatient)} does not have the {nameof(Tags.RequiresDescription)} tag.");
                }
            }
        }
    }
}
