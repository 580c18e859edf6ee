/*
 * Marks a Person's medical identifier as not applicable when the medical transportation type is No
 * and nothing about the identifier has been filled in yet.
 */
using ECrash.Core.Models;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.PersonRules
{
    public class SetMedicalUniqueIdentifierFieldsBasedOnMedicalTransportationType : CrashReportChildBusinessRuleBase<Person>
    {
        public SetMedicalUniqueIdentifierFieldsBasedOnMedicalTransportationType(IReferenceDataCache referenceDataCache,
            params string[] properties) : base(referenceDataCache, new string[]
        {
            "MedicalTransportationType"
        })
        {
        }
        protected override void ApplyRule(Person model, ECrash.Core.Models.ReferenceData.ReferenceDataFilter referenceData)
        {
            // With no transportation type chosen, there is nothing to infer, so the identifier
            // fields are left alone.
            if (model.MedicalTransportationType == null)
            {
                return;
            }
            // All three conditions must hold, so an entered identifier or an explicit unknown or
            // not-applicable choice is never overridden. The rule only sets the flag; moving the
            // type away from No later does not reset it.
            if ((model.MedicalUniqueIdentifier == null && !model.IsMedicalUniqueIdentifierNotApplicable && !model.IsMedicalUniqueIdentifierUnknown) && model.MedicalTransportationType.IsNo)
            {
                model.IsMedicalUniqueIdentifierNotApplicable = true;
            }
        }
    }
}
