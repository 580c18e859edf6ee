/*
 * Nulls the license endorsements description unless some endorsement in the driver's list is
 * marked as requiring a description.
 */
namespace SolreRia.Core.Models.CrashReports.BusinessRules.DriverRules;

public class ClearDriverLicenseEndorsementsDescriptionIfNotRequired
    : CrashReportValueCollectionBusinessRuleBase<Driver, DriverLicenseEndorsementList,
        DriverLicenseEndorsement>
{
    public ClearDriverLicenseEndorsementsDescriptionIfNotRequired(
        IReferenceDataCache referenceDataCache)
        : base(referenceDataCache)
    {
    }

    protected override void ApplyRule(
        Driver model,
        DriverLicenseEndorsementList collection,
        ReferenceDataFilter referenceData)
    {
        // An empty endorsement list also clears the text, because Any finds nothing to match.
        if (!collection.Any(x => x.RequiresDescription))
        {
            model.DriverLicenseEndorsementsDescription = null;
        }
    }
}
