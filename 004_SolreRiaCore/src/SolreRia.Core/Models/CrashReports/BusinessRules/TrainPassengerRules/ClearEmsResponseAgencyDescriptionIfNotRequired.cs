/*
 * Drops a TrainPassenger's EmsResponseAgencyDescription unless the selected EmsResponseAgency
 * reference entry needs a description.
 */
namespace SolreRia.Core.Models.CrashReports.BusinessRules.TrainPassengerRules
{
    public class ClearEmsResponseAgencyDescriptionIfNotRequired : CrashReportChildBusinessRuleBase<TrainPassenger>
    {
        public ClearEmsResponseAgencyDescriptionIfNotRequired(ECrash.Core.Models.ReferenceData.IReferenceDataCache referenceDataCache) : base(referenceDataCache, new string[] { "EmsResponseAgency" })
        {
        }
        protected override void ApplyRule(TrainPassenger model, ECrash.Core.Models.ReferenceData.ReferenceDataFilter referenceData)
        {
            // A missing agency is handled like one that needs no description, so clearing the
            // agency also removes its text.
            if (model.EmsResponseAgency == null || !model.EmsResponseAgency.RequiresDescription)
            {
                model.EmsResponseAgencyDescription = null;
            }
        }
    }
}
