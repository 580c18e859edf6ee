/*
 * Warns when the chosen receiving medical facility has the RequiresDescription flag and the
 * passenger's facility description is null, empty or only whitespace.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Passengers
{
    public class MedicalFacilityReceivingPatientDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<Passenger>
    {
        public MedicalFacilityReceivingPatientDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<Passenger> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Passenger target, ValidationReport report, IDictionary<string, object> context)
        {
            // With no facility chosen there is nothing to describe. Returning here keeps the flag
            // check below from reading a null reference.
            if (target.MedicalFacilityReceivingPatient == null)
            {
                return;
            }

            if (!target.MedicalFacilityReceivingPatient.RequiresDescription)
            {
                return;
            }

            // IsNullOrWhiteSpace treats null, "" and "  " alike, so any of them raises the warning
            // for a flagged facility.
            if (string.IsNullOrWhiteSpace(target.MedicalFacilityReceivingPatientDescription))
            {
                report.AddRecord(ValidationStatus.Warning).
                       ForRule(this).
                       AddTarget(target, "MedicalFacilityReceivingPatientDescription").Append($"You must describe the medical facility that first received {MetadataProvider.GetHumanReadableDescription(target)}.");
            }
        }
    }
}
