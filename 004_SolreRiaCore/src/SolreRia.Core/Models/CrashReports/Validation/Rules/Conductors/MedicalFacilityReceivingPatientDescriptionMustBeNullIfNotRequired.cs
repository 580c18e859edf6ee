/*
 * Reports a Fatal record when a Conductor has a MedicalFacilityReceivingPatientDescription but
 * MedicalFacilityReceivingPatient is null or lacks RequiresDescription. It is the counterpart of
 * the rule that demands the description when the facility code requires one.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Conductors
{
    public class MedicalFacilityReceivingPatientDescriptionMustBeNullIfNotRequired
        : ValidationRuleBase<Conductor>
    {
        public MedicalFacilityReceivingPatientDescriptionMustBeNullIfNotRequired(IMetadataProvider<Conductor> metadataProvider)
            : base(metadataProvider)
        {
        }

        
        protected override void ValidateCore(Conductor target, ValidationReport report, IDictionary<string, object> context)
        {
            // Null is the only accepted value in this branch. For example, no facility with
            // description "" still yields Fatal, and the message names the properties through
            // GetCodeDescription rather than the human-readable form.
            if (target.MedicalFacilityReceivingPatient == null || !target.MedicalFacilityReceivingPatient.RequiresDescription)
            {
                if (target.MedicalFacilityReceivingPatientDescription != null)
                {
                    report
                        .AddRecord(ValidationStatus.Fatal)
                        .ForRule(this)
                        .AddTarget(target, nameof(Conductor.MedicalFacilityReceivingPatientDescription))
                        .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(Conductor.MedicalFacilityReceivingPatientDescription)} must be null if {nameof(Conductor.MedicalFacilityReceivingPatient)} does not have the RequiresDescription tag.");
                }
            }
        }
    }
}
