/*
 * Blanks a passenger's first, middle and last name and suffix once the name is flagged unknown.
 */
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.PassengerRules
{
    public class ClearNameIfUnknown : CrashReportChildBusinessRuleBase<Passenger>
    {
        public ClearNameIfUnknown(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(Passenger.IsNameUnknown))
        {
        }

        protected override void ApplyRule(Passenger model, ReferenceDataFilter referenceData)
        {
            // A false flag leaves all four name parts as entered; the rule never changes the flag
            // itself.
            if (model.IsNameUnknown)
            {
                model.FirstName = null;
                model.MiddleName = null;
                model.LastName = null;
                model.NameSuffix = null;
            }
        }
    }
}
