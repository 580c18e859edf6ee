/*
 * Applies the shared occupant rule requiring a front-row seat when front air bag deployment is
 * recorded to drivers. The logic is in the generic base.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    using ECrash.Core.Models.Metadata;
    using SolreRia.Core.Models.CrashReports.Validation.Rules.Occupants;

    public class SeatingPositionMustBeFrontRowIfAirBagDeploymentIsFront
		: SeatingPositionMustBeFrontRowIfAirBagDeploymentIsFrontBase<Driver>
	{
        public SeatingPositionMustBeFrontRowIfAirBagDeploymentIsFront(IMetadataProvider<Driver> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
