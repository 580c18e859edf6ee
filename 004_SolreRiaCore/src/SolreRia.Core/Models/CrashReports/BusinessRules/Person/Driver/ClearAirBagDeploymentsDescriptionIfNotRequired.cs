/*
 * Clears the driver's air bag deployments description unless at least one selected deployment
 * requires a description.
 */
namespace SolreRia.Core.Models.CrashReports.BusinessRules.DriverRules;

public class ClearAirBagDeploymentsDescriptionIfNotRequired
    : CrashReportValueCollectionBusinessRuleBase<Driver, AirBagDeploymentList,
        AirBagDeployment>
{
    public ClearAirBagDeploymentsDescriptionIfNotRequired(
        IReferenceDataCache referenceDataCache)
        : base(referenceDataCache)
    {
    }

    protected override void ApplyRule(
        Driver model,
        AirBagDeploymentList collection,
        ReferenceDataFilter referenceData)
    {
        // An empty collection has no element that requires one, so Any returns false and the
        // description is cleared.
        if (!collection.Any(x => x.RequiresDescription))
        {
            model.AirBagDeploymentsDescription = null;
        }
    }
}
