/*
 * Clears a non-motorist's EMS run number once the run number is flagged unknown.
 */
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.NonMotoristRules
{
    public class ClearEmsResponseRunNumberIfUnknown : CrashReportChildBusinessRuleBase<NonMotorist>
    {
        public ClearEmsResponseRunNumberIfUnknown(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(NonMotorist.IsEmsResponseRunNumberUnknown))
        {
        }

        protected override void ApplyRule(NonMotorist model, ReferenceDataFilter referenceData)
        {
            // A false flag leaves any entered number untouched; this rule only reacts to the flag
            // and never sets it.
            if (model.IsEmsResponseRunNumberUnknown)
            {
                model.EmsResponseRunNumber = null;
            }
        }
    }
}
