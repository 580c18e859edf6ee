/*
 * Clears a Passenger's AirBagDeploymentsDescription when none of the selected air bag deployment
 * entries needs a description. The rule works on the deployment list that the collection rule base
 * hands to ApplyRule.
 */
using System.Linq;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.PassengerRules
{
    public class ClearAirBagDeploymentsDescriptionIfNotRequired : CrashReportValueCollectionBusinessRuleBase<Passenger, AirBagDeploymentList, Models.CrashReports.ReferenceData.AirBagDeployment>
    {
        public ClearAirBagDeploymentsDescriptionIfNotRequired(IReferenceDataCache referenceDataCache) : base(referenceDataCache)
        {
        }
        protected override void ApplyRule(Passenger model, AirBagDeploymentList collection, ECrash.Core.Models.ReferenceData.ReferenceDataFilter referenceData)
        {
            // Any is false on an empty list, so removing every deployment also clears the
            // description.
            if (!collection.Any(x => x.RequiresDescription))
            {
                model.AirBagDeploymentsDescription = null;
            }
        }
    }
}
