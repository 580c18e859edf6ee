/*
 * Applies the Occupants model-year air bag rule to Passenger. Besides the passenger metadata
 * provider, it forwards a Vehicle metadata provider, so the base also receives vehicle metadata.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.Occupants;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Passengers
{
    public class AirbagDeploymentShouldBeNotApplicableIfModelYearIsBefore1998 : AirbagDeploymentShouldBeNotApplicableIfModelYearIsBefore1998Base<Passenger>
    {
        public AirbagDeploymentShouldBeNotApplicableIfModelYearIsBefore1998(IMetadataProvider<Passenger> metadataProvider, IMetadataProvider<Vehicle> vehicleMetadataProvider) : base(metadataProvider, vehicleMetadataProvider)
        {
        }
    }
}
