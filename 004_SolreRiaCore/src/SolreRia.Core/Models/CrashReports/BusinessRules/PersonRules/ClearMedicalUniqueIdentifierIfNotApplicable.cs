/*
 * Keeps the two medical identifier flags exclusive on a Person. Checking not applicable clears the
 * unknown flag and the identifier, and ClearMedicalUniqueIdentifierIfUnknown does the reverse.
 */
using ECrash.Core.Models;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.PersonRules
{
    public class ClearMedicalUniqueIdentifierIfNotApplicable : CrashReportChildBusinessRuleBase<Person>
    {
        public ClearMedicalUniqueIdentifierIfNotApplicable(IReferenceDataCache referenceDataCache, params string[] properties) : base(referenceDataCache, new string[] { "IsMedicalUniqueIdentifierNotApplicable" })
        {
        }
        protected override void ApplyRule(Person model, ECrash.Core.Models.ReferenceData.ReferenceDataFilter referenceData)
        {
            if (model.IsMedicalUniqueIdentifierNotApplicable)
            {
                // Turning off the unknown flag here keeps both flags from being true at once. For
                // example, if NotApplicable becomes true while Unknown is true, Unknown ends up
                // false and the identifier ends up null.
                model.IsMedicalUniqueIdentifierUnknown = false;
                model.MedicalUniqueIdentifier = null;
            }
        }
    }
}
