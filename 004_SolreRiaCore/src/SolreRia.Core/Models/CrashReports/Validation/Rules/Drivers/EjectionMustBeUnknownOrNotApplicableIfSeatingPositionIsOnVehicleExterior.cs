/*
 * Reuses the Occupants exterior-seating ejection rule for drivers; the constructor only passes the
 * metadata provider to the generic base, which holds all the checking logic.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.Occupants;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    public class EjectionMustBeUnknownOrNotApplicableIfSeatingPositionIsOnVehicleExterior : EjectionMustBeUnknownOrNotApplicableIfSeatingPositionIsOnVehicleExteriorBase<Driver>
    {
        public EjectionMustBeUnknownOrNotApplicableIfSeatingPositionIsOnVehicleExterior(IMetadataProvider<Driver> metadataProvider) : base(metadataProvider)
        {
        }
    }
}
