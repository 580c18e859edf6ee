/*
 * Reports an Error against TravelDirection when a vehicle's Type is parked but its TravelDirection
 * has neither the No nor the NotOnTrafficway flag. A null Type or TravelDirection skips the check.
 */
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;


namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class TravelDirectionMustBeNotOnRoadwayIfVehicleIsParked : ValidationRuleBase<Vehicle>
    {
        public TravelDirectionMustBeNotOnRoadwayIfVehicleIsParked(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {
        }


        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.Type == null || target.TravelDirection == null) return;
            // Both flags are accepted for a parked vehicle: a parked vehicle with TravelDirection
            // IsNo passes, one with IsNotOnTrafficway passes, and any other direction produces the
            // record. A vehicle that is not parked never does.
            if (target.Type.IsParked && !target.TravelDirection.IsNo && !target.TravelDirection.IsNotOnTrafficway)
    		{
                report.AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(Vehicle.TravelDirection))
                    .Append($"{this.MetadataProvider.GetHumanReadableDescription(target)}'s Travel Direction must be \"Not on roadway\" or \"In roadway but not in motion\" if the vehicle was parked.");
            }
        }
    }
}
