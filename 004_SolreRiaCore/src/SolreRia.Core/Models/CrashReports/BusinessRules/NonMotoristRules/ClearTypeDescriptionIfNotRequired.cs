/*
 * Drops a non-motorist's type description unless a type is chosen and its reference entry requires
 * a description.
 */
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.NonMotoristRules
{
    public class ClearTypeDescriptionIfNotRequired : CrashReportChildBusinessRuleBase<NonMotorist>
    {
        public ClearTypeDescriptionIfNotRequired(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(NonMotorist.Type))
        {
        }

        protected override void ApplyRule(NonMotorist model, ReferenceDataFilter referenceData)
        {
            // A null type counts as not requiring one, so clearing the type also clears its
            // free-text description.
            if (model.Type == null || !model.Type.RequiresDescription)
            {
                model.TypeDescription = null;
            }
        }
    }
}
