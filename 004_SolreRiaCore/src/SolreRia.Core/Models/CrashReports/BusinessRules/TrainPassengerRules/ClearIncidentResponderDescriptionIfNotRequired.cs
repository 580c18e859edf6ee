/*
 * Drops a TrainPassenger's IncidentResponderDescription unless the selected IncidentResponder
 * reference entry needs a description.
 */
namespace SolreRia.Core.Models.CrashReports.BusinessRules.TrainPassengerRules
{
    public class ClearIncidentResponderDescriptionIfNotRequired : CrashReportChildBusinessRuleBase<TrainPassenger>
    {
        public ClearIncidentResponderDescriptionIfNotRequired(ECrash.Core.Models.ReferenceData.IReferenceDataCache referenceDataCache) : base(referenceDataCache, new string[] { "IncidentResponder" })
        {
        }
        protected override void ApplyRule(TrainPassenger model, ECrash.Core.Models.ReferenceData.ReferenceDataFilter referenceData)
        {
            // A null responder counts as not needing a description, so clearing the responder also
            // clears its text.
            if (model.IncidentResponder == null || !model.IncidentResponder.RequiresDescription)
            {
                model.IncidentResponderDescription = null;
            }
        }
    }
}
