/*
 * Drops a Passenger's EmsResponseAgencyDescription unless the selected EmsResponseAgency reference
 * entry needs a description.
 */
namespace SolreRia.Core.Models.CrashReports.BusinessRules.PassengerRules
{
    public class ClearEmsResponseAgencyDescriptionIfNotRequired : CrashReportChildBusinessRuleBase<Passenger>
    {
        public ClearEmsResponseAgencyDescriptionIfNotRequired(ECrash.Core.Models.ReferenceData.IReferenceDataCache referenceDataCache) : base(referenceDataCache, new string[] { "EmsResponseAgency" })
        {
        }
        protected override void ApplyRule(Passenger model, ECrash.Core.Models.ReferenceData.ReferenceDataFilter referenceData)
        {
            // A missing agency is handled the same way as one that needs no description, so
            // clearing the agency also removes its text.
            if (model.EmsResponseAgency == null || !model.EmsResponseAgency.RequiresDescription)
            {
                model.EmsResponseAgencyDescription = null;
            }
        }
    }
}
