/*
 * Mirror of ClearMedicalUniqueIdentifierIfNotApplicable. Once IsMedicalUniqueIdentifierUnknown is
 * true, it clears the not-applicable flag and nulls the identifier.
 */
using ECrash.Core.Models;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.PersonRules
{
    public class ClearMedicalUniqueIdentifierIfUnknown : CrashReportChildBusinessRuleBase<Person>
    {
        public ClearMedicalUniqueIdentifierIfUnknown(IReferenceDataCache referenceDataCache, params string[] properties) : base(referenceDataCache, new string[] { "IsMedicalUniqueIdentifierUnknown" })
        {
        }
        protected override void ApplyRule(Person model, ECrash.Core.Models.ReferenceData.ReferenceDataFilter referenceData)
        {
            if (model.IsMedicalUniqueIdentifierUnknown)
            {
                // Resetting the other flag means the last flag checked wins, so at most one of the
                // two stays true after this rule runs.
                model.IsMedicalUniqueIdentifierNotApplicable = false;
                model.MedicalUniqueIdentifier = null;
            }
        }
    }
}
