/*
 * Applies the Occupants motorcycle ejection rule to Passenger. It forwards only the Passenger
 * metadata provider and adds no logic of its own.
 */
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Passengers
{
    public class EjectionMustBeNotApplicableIfVehicleBodyTypeIsMotorcycle : Occupants.EjectionMustBeNotApplicableIfVehicleBodyTypeIsMotorcycleBase<Passenger>
    {
        public EjectionMustBeNotApplicableIfVehicleBodyTypeIsMotorcycle(IMetadataProvider<Passenger> metadataProvider) : base(metadataProvider)
        {
        }
    }
}
