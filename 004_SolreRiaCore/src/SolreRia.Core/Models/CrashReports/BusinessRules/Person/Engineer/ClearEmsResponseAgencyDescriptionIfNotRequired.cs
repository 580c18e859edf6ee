/*
 * Removes the engineer's EMS response agency description when no agency is set, or when the agency
 * set does not require a description.
 */
namespace SolreRia.Core.Models.CrashReports.BusinessRules.EngineerRules;

public class ClearEmsResponseAgencyDescriptionIfNotRequired
    : CrashReportChildBusinessRuleBase<Engineer>
{
    public ClearEmsResponseAgencyDescriptionIfNotRequired(
        IReferenceDataCache referenceDataCache)
        : base(referenceDataCache, nameof(Engineer.EmsResponseAgency))
    {
    }

    protected override void ApplyRule(
        Engineer model,
        ReferenceDataFilter referenceData)
    {
        // The null check comes first, so a missing agency clears the text without a property read.
        if (model.EmsResponseAgency == null
            || !model.EmsResponseAgency.RequiresDescription)
        {
            model.EmsResponseAgencyDescription = null;
        }
    }
}
