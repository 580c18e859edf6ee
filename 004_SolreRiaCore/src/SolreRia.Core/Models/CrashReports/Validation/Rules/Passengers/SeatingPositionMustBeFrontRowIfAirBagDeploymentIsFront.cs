/*
 * Applies the front-row airbag rule to passengers. It passes the passenger metadata provider
 * through, and the base class performs the comparison.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.Occupants;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Passengers
{
    public class SeatingPositionMustBeFrontRowIfAirBagDeploymentIsFront : SeatingPositionMustBeFrontRowIfAirBagDeploymentIsFrontBase<Passenger>
    {
        public SeatingPositionMustBeFrontRowIfAirBagDeploymentIsFront(IMetadataProvider<Passenger> metadataProvider)
            : base(metadataProvider)
        { }
    }
}
