/*
 * Keeps the commercial license status description only while a status is set whose
 * RequiresDescription is true; in every other case it is nulled.
 */
namespace SolreRia.Core.Models.CrashReports.BusinessRules.DriverRules;

public class ClearCommercialDriverLicenseStatusDescriptionIfNotRequired
    : CrashReportChildBusinessRuleBase<Driver>
{
    public ClearCommercialDriverLicenseStatusDescriptionIfNotRequired(
        IReferenceDataCache referenceDataCache)
        : base(referenceDataCache, nameof(Driver.CommercialDriverLicenseStatus))
    {
    }

    protected override void ApplyRule(
        Driver model,
        ReferenceDataFilter referenceData)
    {
        // The short-circuiting || keeps the property read from running on a null status.
        if (model.CommercialDriverLicenseStatus == null
            || !model.CommercialDriverLicenseStatus.RequiresDescription)
        {
            model.CommercialDriverLicenseStatusDescription = null;
        }
    }
}
