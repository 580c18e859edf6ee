/*
 * Nulls the license state description when no license state is set, or when the set state does not
 * require a description.
 */
namespace SolreRia.Core.Models.CrashReports.BusinessRules.DriverRules;

public class ClearDriverLicenseStateDescriptionIfNotRequired
    : CrashReportChildBusinessRuleBase<Driver>
{
    public ClearDriverLicenseStateDescriptionIfNotRequired(
        IReferenceDataCache referenceDataCache)
        : base(referenceDataCache, nameof(Driver.DriverLicenseState))
    {
    }

    protected override void ApplyRule(
        Driver model,
        ReferenceDataFilter referenceData)
    {
        // Checking for null first keeps RequiresDescription from being read on a missing state.
        if (model.DriverLicenseState == null
            || !model.DriverLicenseState.RequiresDescription)
        {
            model.DriverLicenseStateDescription = null;
        }
    }
}
