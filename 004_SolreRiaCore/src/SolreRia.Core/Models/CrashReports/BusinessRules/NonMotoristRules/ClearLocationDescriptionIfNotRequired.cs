/*
 * Drops a non-motorist's location description unless a location is chosen and its reference entry
 * requires a description.
 */
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.NonMotoristRules
{
    public class ClearLocationDescriptionIfNotRequired : CrashReportChildBusinessRuleBase<NonMotorist>
    {
        public ClearLocationDescriptionIfNotRequired(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(NonMotorist.Location))
        {
        }

        protected override void ApplyRule(NonMotorist model, ReferenceDataFilter referenceData)
        {
            // A null location counts as not requiring one, so the description is cleared with it.
            if (model.Location == null || !model.Location.RequiresDescription)
            {
                model.LocationDescription = null;
            }
        }
    }
}
