/*
 * Removes the driver's EMS response agency description when no agency is chosen, or when the
 * chosen agency does not require a description.
 */
namespace SolreRia.Core.Models.CrashReports.BusinessRules.DriverRules;

public class ClearEmsResponseAgencyDescriptionIfNotRequired
    : CrashReportChildBusinessRuleBase<Driver>
{
    public ClearEmsResponseAgencyDescriptionIfNotRequired(
        IReferenceDataCache referenceDataCache)
        : base(referenceDataCache, nameof(Driver.EmsResponseAgency))
    {
    }

    protected override void ApplyRule(
        Driver model,
        ReferenceDataFilter referenceData)
    {
        // A null agency is treated the same as one that needs no description.
        if (model.EmsResponseAgency == null
            || !model.EmsResponseAgency.RequiresDescription)
        {
            model.EmsResponseAgencyDescription = null;
        }
    }
}
