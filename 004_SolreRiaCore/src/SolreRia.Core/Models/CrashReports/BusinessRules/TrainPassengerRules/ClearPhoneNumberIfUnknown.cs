/*
 * Nulls a TrainPassenger's PhoneNumber whenever IsPhoneNumberUnknown is true.
 */
namespace SolreRia.Core.Models.CrashReports.BusinessRules.TrainPassengerRules
{
    public class ClearPhoneNumberIfUnknown : CrashReportChildBusinessRuleBase<TrainPassenger>
    {
        public ClearPhoneNumberIfUnknown(ECrash.Core.Models.ReferenceData.IReferenceDataCache referenceDataCache) : base(referenceDataCache, new string[] { "IsPhoneNumberUnknown" })
        {
        }
        protected override void ApplyRule(TrainPassenger model, ECrash.Core.Models.ReferenceData.ReferenceDataFilter referenceData)
        {
            // A false flag leaves the number untouched, and this rule never changes the flag.
            if (model.IsPhoneNumberUnknown)
            {
                model.PhoneNumber = null;
            }
        }
    }
}
