/*
 * Nulls a Passenger's EmsResponseRunNumber whenever IsEmsResponseRunNumberUnknown is true.
 */
namespace SolreRia.Core.Models.CrashReports.BusinessRules.PassengerRules
{
    public class ClearEmsResponseRunNumberIfUnknown : CrashReportChildBusinessRuleBase<Passenger>
    {
        public ClearEmsResponseRunNumberIfUnknown(ECrash.Core.Models.ReferenceData.IReferenceDataCache referenceDataCache) : base(referenceDataCache, new string[] { "IsEmsResponseRunNumberUnknown" })
        {
        }
        protected override void ApplyRule(Passenger model, ECrash.Core.Models.ReferenceData.ReferenceDataFilter referenceData)
        {
            // When the flag is false, the run number is kept as it is. This rule never changes the
            // flag itself.
            if (model.IsEmsResponseRunNumberUnknown)
            {
                model.EmsResponseRunNumber = null;
            }
        }
    }
}
