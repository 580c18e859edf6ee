/*
 * Clears the engineer's incident responder description when no responder is chosen, or when the
 * chosen responder does not ask for a description.
 */
namespace SolreRia.Core.Models.CrashReports.BusinessRules.EngineerRules;

public class ClearIncidentResponderDescriptionIfNotRequired
    : CrashReportChildBusinessRuleBase<Engineer>
{
    public ClearIncidentResponderDescriptionIfNotRequired(
        IReferenceDataCache referenceDataCache)
        : base(referenceDataCache, nameof(Engineer.IncidentResponder))
    {
    }

    protected override void ApplyRule(
        Engineer model,
        ReferenceDataFilter referenceData)
    {
        // A null responder short-circuits straight into clearing.
        if (model.IncidentResponder == null
            || !model.IncidentResponder.RequiresDescription)
        {
            model.IncidentResponderDescription = null;
        }
    }
}
