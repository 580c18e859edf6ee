/*
 * Raises an Error when a passenger has a description of the receiving medical facility but no
 * facility is chosen, or the chosen facility lacks the RequiresDescription flag.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Passengers
{
    public class MedicalFacilityReceivingPatientDescriptionMustBeNullIfNotRequired : ValidationRuleBase<Passenger>
    {
        public MedicalFacilityReceivingPatientDescriptionMustBeNullIfNotRequired(IMetadataProvider<Passenger> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Passenger target, ValidationReport report, IDictionary<string, object> context)
        {
            // A null facility is treated like an unflagged one and is tested first to avoid
            // reading a missing reference. Only a null description passes; an empty string is
            // still reported.
            if (target.MedicalFacilityReceivingPatient == null || !target.MedicalFacilityReceivingPatient.RequiresDescription)
            {
                if (target.MedicalFacilityReceivingPatientDescription != null)
                {
                    report.AddRecord(ValidationStatus.Error).
                           ForRule(this).
                           AddTarget(target, "MedicalFacilityReceivingPatientDescription").
                           Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.MedicalFacilityReceivingPatientDescription)} must be null if {nameof(target.MedicalFacilityReceivingPatient)} does not have the RequiresDescription tag.");
                }
            }
        }
    }
}
