/*
 * Clears the incident responder description when no responder is set, or when the responder set
 * does not call for a description.
 */
namespace SolreRia.Core.Models.CrashReports.BusinessRules.DriverRules;

public class ClearIncidentResponderDescriptionIfNotRequired
    : CrashReportChildBusinessRuleBase<Driver>
{
    public ClearIncidentResponderDescriptionIfNotRequired(
        IReferenceDataCache referenceDataCache)
        : base(referenceDataCache, nameof(Driver.IncidentResponder))
    {
    }

    protected override void ApplyRule(
        Driver model,
        ReferenceDataFilter referenceData)
    {
        // The null check short-circuits, so RequiresDescription is read only on a present
        // responder.
        if (model.IncidentResponder == null
            || !model.IncidentResponder.RequiresDescription)
        {
            model.IncidentResponderDescription = null;
        }
    }
}
