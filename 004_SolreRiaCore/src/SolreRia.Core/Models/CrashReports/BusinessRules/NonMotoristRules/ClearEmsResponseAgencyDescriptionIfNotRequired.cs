/*
 * Removes a non-motorist's EMS response agency description unless an agency is chosen and its
 * reference entry requires a description.
 */
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.NonMotoristRules
{
    public class ClearEmsResponseAgencyDescriptionIfNotRequired : CrashReportChildBusinessRuleBase<NonMotorist>
    {
        public ClearEmsResponseAgencyDescriptionIfNotRequired(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(NonMotorist.EmsResponseAgency))
        {
        }

        protected override void ApplyRule(NonMotorist model, ReferenceDataFilter referenceData)
        {
            // A null agency counts as not requiring one, so clearing or changing the agency to a
            // plain entry also drops the text.
            if (model.EmsResponseAgency == null || !model.EmsResponseAgency.RequiresDescription)
            {
                model.EmsResponseAgencyDescription = null;
            }
        }
    }
}
