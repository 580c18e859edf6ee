/*
 * Blanks a non-motorist's first, middle and last name and suffix once the name is flagged unknown.
 */
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.NonMotoristRules
{
    public class ClearNameIfUnknown : CrashReportChildBusinessRuleBase<NonMotorist>
    {
        public ClearNameIfUnknown(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(NonMotorist.IsNameUnknown))
        {
        }

        protected override void ApplyRule(NonMotorist model, ReferenceDataFilter referenceData)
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
