/*
 * Clears the license restrictions description unless at least one selected restriction requires a
 * description.
 */
namespace SolreRia.Core.Models.CrashReports.BusinessRules.DriverRules;

public class ClearDriverLicenseRestrictionsDescriptionIfNotRequired
    : CrashReportValueCollectionBusinessRuleBase<Driver, DriverLicenseRestrictionList,
        DriverLicenseRestriction>
{
    public ClearDriverLicenseRestrictionsDescriptionIfNotRequired(
        IReferenceDataCache referenceDataCache)
        : base(referenceDataCache)
    {
    }

    protected override void ApplyRule(
        Driver model,
        DriverLicenseRestrictionList collection,
        ReferenceDataFilter referenceData)
    {
        // An empty restriction list makes Any false, so the description is removed then as well.
        if (!collection.Any(x => x.RequiresDescription))
        {
            model.DriverLicenseRestrictionsDescription = null;
        }
    }
}
