/*
 * When the driver's license status says outright that no license information is needed, resets
 * every license field. Free-text values are nulled, and class, type and commercial status get the
 * reference data's not-applicable entry. Endorsements and restrictions are rebuilt from scratch: a
 * single No entry for an unlicensed status, a single Unknown entry for an unknown status, and
 * otherwise nothing.
 */
namespace SolreRia.Core.Models.CrashReports.BusinessRules.DriverRules;

public class ClearDriverLicenseFieldsIfDriverLicenseStatusDoesNotRequireInformation
    : CrashReportChildBusinessRuleBase<Driver>
{
    public ClearDriverLicenseFieldsIfDriverLicenseStatusDoesNotRequireInformation(
        IReferenceDataCache referenceDataCache)
        : base(referenceDataCache, nameof(Driver.DriverLicenseStatus))
    {
    }

    protected override void ApplyRule(
        Driver model,
        ReferenceDataFilter referenceData)
    {
        // Returns when the status is null or RequiresLicenseInformation is true. Only an explicit
        // false continues, which also means DriverLicenseStatus is non-null when it is read
        // further down.
        if (model.DriverLicenseStatus?.RequiresLicenseInformation != false)
        {
            return;
        }

        model.DriverLicenseState = null;
        model.DriverLicenseStateDescription = null;
        model.DriverLicenseNumber = null;

        model.DriverLicenseClass = referenceData
            .GetNotApplicable<DriverLicenseClass>();

        model.DriverLicenseType = referenceData
            .GetNotApplicable<DriverLicenseType>();

        model.CommercialDriverLicenseStatus = referenceData
            .GetNotApplicable<CommercialDriverLicenseStatus>();

        model.CommercialDriverLicenseStatusDescription = null;

        // Clearing before adding leaves the collection with at most one entry.
        model.DriverLicenseEndorsements.Clear();

        // NotLicensed is tested before IsUnknown, so a status with both set gets only the No
        // entry.
        if (model.DriverLicenseStatus.NotLicensed)
        {
            model.DriverLicenseEndorsements.Add(
                referenceData.GetNo<DriverLicenseEndorsement>());
        }
        else if (model.DriverLicenseStatus.IsUnknown)
        {
            model.DriverLicenseEndorsements.Add(
                referenceData.GetUnknown<DriverLicenseEndorsement>());
        }

        model.DriverLicenseEndorsementsDescription = null;

        // The restrictions follow the same clear-then-add pattern as the endorsements.
        model.DriverLicenseRestrictions.Clear();

        if (model.DriverLicenseStatus.NotLicensed)
        {
            model.DriverLicenseRestrictions.Add(
                referenceData.GetNo<DriverLicenseRestriction>());
        }
        else if (model.DriverLicenseStatus.IsUnknown)
        {
            model.DriverLicenseRestrictions.Add(
                referenceData.GetUnknown<DriverLicenseRestriction>());
        }

        model.DriverLicenseRestrictionsDescription = null;
    }
}
