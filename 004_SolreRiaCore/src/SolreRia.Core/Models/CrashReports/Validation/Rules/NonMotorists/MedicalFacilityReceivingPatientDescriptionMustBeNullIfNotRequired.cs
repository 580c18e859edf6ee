/*
 * Reports an Error when a non-motorist has a receiving medical facility description although no
 * facility is set or the facility lacks RequiresDescription. It is the counterpart of the rule
 * that warns when a required description is blank.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists
{
    public class MedicalFacilityReceivingPatientDescriptionMustBeNullIfNotRequired : ValidationRuleBase<NonMotorist>
    {
        public MedicalFacilityReceivingPatientDescriptionMustBeNullIfNotRequired(IMetadataProvider<NonMotorist> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(NonMotorist target, ValidationReport report, IDictionary<string, object> context)
        {
            // A null facility counts as needing no text. Only a null description passes, so ""
            // adds the Error, and its message spells out the property names taken from nameof.
            if (target.MedicalFacilityReceivingPatient == null ||
                 !target.MedicalFacilityReceivingPatient.RequiresDescription)
            {
                if (target.MedicalFacilityReceivingPatientDescription != null)
                {
                    report
                       .AddRecord(ValidationStatus.Error)
                       .ForRule(this)
                       .AddTarget(target, nameof(target.MedicalFacilityReceivingPatientDescription))
                       .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.MedicalFacilityReceivingPatientDescription)} must be null if {nameof(target.MedicalFacilityReceivingPatient)} does not have the RequiresDescription tag.");
                }
            }
        }
    }
}
