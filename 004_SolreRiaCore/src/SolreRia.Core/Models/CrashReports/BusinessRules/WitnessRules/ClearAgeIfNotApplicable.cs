/*
 * Clears a witness's Age whenever IsAgeUnknown is true, so an age value and an unknown mark never
 * coexist.
 */
using ECrash.Core.Models.Document;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.WitnessRules
{
    public class ClearAgeIfNotApplicable : CrashReportChildBusinessRuleBase<Witness>
    {
        public ClearAgeIfNotApplicable(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(Witness.IsAgeUnknown))
        {
        }

        protected override void ApplyRule(Witness model, ReferenceDataFilter referenceData)
        {
            // Clear the age if not applicable
            if (model.IsAgeUnknown)
            {
                // A false flag leaves the age, set or null, as it is.
                model.Age = null;
            }
        }
    }
}
