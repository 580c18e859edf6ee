/*
 * Clears a non-motorist's safety equipment description when none of the selected equipment entries
 * asks for a description.
 */
using ECrash.Core.Models.ReferenceData;
using System.Linq;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.NonMotoristRules
{
    public class ClearSafetyEquipmentDescriptionIfNotRequired : CrashReportValueCollectionBusinessRuleBase<NonMotorist,
            NonMotoristSafetyEquipmentList, CrashReports.ReferenceData.NonMotoristSafetyEquipment>
    {
        public ClearSafetyEquipmentDescriptionIfNotRequired(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache)
        {
        }

        protected override void ApplyRule(
            NonMotorist model,
            NonMotoristSafetyEquipmentList collection,
            ReferenceDataFilter referenceData)
        {
            // Any returns false on an empty list, so removing all equipment clears the text; if
            // even one of several entries requires a description, the text is kept.
            if (!collection.Any(x => x.RequiresDescription))
            {
                model.SafetyEquipmentDescription = null;
            }
        }
    }
}
