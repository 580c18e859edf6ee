/*
 * Blanks all name parts of a TrainPassenger while IsNameUnknown is true, and leaves them alone
 * when it is false.
 */
namespace SolreRia.Core.Models.CrashReports.BusinessRules.TrainPassengerRules
{
    public class ClearNameIfUnknown : CrashReportChildBusinessRuleBase<TrainPassenger>
    {
        public ClearNameIfUnknown(ECrash.Core.Models.ReferenceData.IReferenceDataCache referenceDataCache) : base(referenceDataCache, new string[] { "IsNameUnknown" })
        {
        }
        protected override void ApplyRule(TrainPassenger model, ECrash.Core.Models.ReferenceData.ReferenceDataFilter referenceData)
        {
            if (model.IsNameUnknown)
            {
                model.FirstName = null;
                model.MiddleName = null;
                model.LastName = null;
                // The suffix is cleared too, so no part of the name is left over once the name is
                // marked unknown.
                model.NameSuffix = null;
            }
        }
    }
}
