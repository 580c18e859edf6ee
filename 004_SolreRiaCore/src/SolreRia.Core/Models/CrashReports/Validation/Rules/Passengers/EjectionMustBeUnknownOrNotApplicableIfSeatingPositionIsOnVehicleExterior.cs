/*
 * Applies the Occupants rule on ejection for exterior seating positions to Passenger. It forwards
 * only the Passenger metadata provider, and all checking is inherited.
 */
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Passengers
{
    public class EjectionMustBeUnknownOrNotApplicableIfSeatingPositionIsOnVehicleExterior : Occupants.EjectionMustBeUnknownOrNotApplicableIfSeatingPositionIsOnVehicleExteriorBase<Passenger>
    {
        public EjectionMustBeUnknownOrNotApplicableIfSeatingPositionIsOnVehicleExterior(IMetadataProvider<Passenger> metadataProvider) : base(metadataProvider)
        {
        }
    }
}
