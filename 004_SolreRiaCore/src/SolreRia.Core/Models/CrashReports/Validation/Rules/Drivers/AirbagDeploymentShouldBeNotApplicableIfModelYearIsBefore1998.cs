/*
 * Specializes the shared Occupants-namespace rule about airbag deployment and model year for
 * Driver targets, forwarding two providers.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    using ECrash.Core.Models.Metadata;
    using SolreRia.Core.Models.CrashReports.Validation.Rules.Occupants;

    public class AirbagDeploymentShouldBeNotApplicableIfModelYearIsBefore1998 : AirbagDeploymentShouldBeNotApplicableIfModelYearIsBefore1998Base<Driver>
    {
        /// <summary>
        /// Callers must supply a Vehicle metadata provider as well as the Driver one, and both go
        /// to the base.
        /// </summary>
        public AirbagDeploymentShouldBeNotApplicableIfModelYearIsBefore1998(IMetadataProvider<Driver> metadataProvider, IMetadataProvider<Vehicle> vehicleMetadataProvider)
            : base(metadataProvider, vehicleMetadataProvider)
        {
        }
    }
}
