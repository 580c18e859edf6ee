/*
 * Removes a non-motorist's action-prior-to-crash description unless the selected action entry
 * requires one.
 */
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.NonMotoristRules
{
    public class ClearActionPriorToCrashDescriptionIfNotRequired :
        CrashReportChildBusinessRuleBase<NonMotorist>
    {
        public ClearActionPriorToCrashDescriptionIfNotRequired(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(NonMotorist.ActionPriorToCrash))
        {
        }

        protected override void ApplyRule(NonMotorist model, ReferenceDataFilter referenceData)
        {
            // A null action is treated like an entry without RequiresDescription, so the
            // description text never outlives the action value it explains.
            if (model.ActionPriorToCrash == null || !model.ActionPriorToCrash.RequiresDescription)
            {
                model.ActionPriorToCrashDescription = null;
            }
        }
    }
}
