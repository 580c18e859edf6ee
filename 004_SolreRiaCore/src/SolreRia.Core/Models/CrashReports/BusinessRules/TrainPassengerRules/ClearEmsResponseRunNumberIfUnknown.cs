/*
 * Nulls a TrainPassenger's EmsResponseRunNumber whenever IsEmsResponseRunNumberUnknown is true.
 */
namespace SolreRia.Core.Models.CrashReports.BusinessRules.TrainPassengerRules
{
    public class ClearEmsResponseRunNumberIfUnknown : CrashReportChildBusinessRuleBase<TrainPassenger>
    {
        public ClearEmsResponseRunNumberIfUnknown(ECrash.Core.Models.ReferenceData.IReferenceDataCache referenceDataCache) : base(referenceDataCache, new string[] { "IsEmsResponseRunNumberUnknown" })
        {
        }
        protected override void ApplyRule(TrainPassenger model, ECrash.Core.Models.ReferenceData.ReferenceDataFilter referenceData)
        {
            // When the flag is false, the run number is kept. This rule never sets or clears the
            // flag itself.
            if (model.IsEmsResponseRunNumberUnknown)
            {
                model.EmsResponseRunNumber = null;
            }
        }
    }
}
