/*
 * Binds the shared Occupants motorcycle ejection rule to Driver; the class only forwards the
 * metadata provider, and the base does all the checking.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.Occupants;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    public class EjectionMustBeNotApplicableIfVehicleBodyTypeIsMotorcycle : EjectionMustBeNotApplicableIfVehicleBodyTypeIsMotorcycleBase<Driver>
    {
        public EjectionMustBeNotApplicableIfVehicleBodyTypeIsMotorcycle(IMetadataProvider<Driver> metadataProvider) : base(metadataProvider)
        {
        }
    }
}
