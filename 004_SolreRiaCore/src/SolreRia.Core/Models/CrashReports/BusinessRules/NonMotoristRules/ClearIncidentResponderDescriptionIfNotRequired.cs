/*
 * Removes a non-motorist's incident responder description unless a responder is chosen and its
 * reference entry requires a description.
 */
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.NonMotoristRules
{
    public class ClearIncidentResponderDescriptionIfNotRequired : CrashReportChildBusinessRuleBase<NonMotorist>
    {
        public ClearIncidentResponderDescriptionIfNotRequired(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(NonMotorist.IncidentResponder))
        {
        }

        protected override void ApplyRule(NonMotorist model, ReferenceDataFilter referenceData)
        {
            // A null responder is handled like an entry without RequiresDescription, so the text
            // is dropped in both cases.
            if (model.IncidentResponder == null || !model.IncidentResponder.RequiresDescription)
            {
                model.IncidentResponderDescription = null;
            }
        }
    }
}
