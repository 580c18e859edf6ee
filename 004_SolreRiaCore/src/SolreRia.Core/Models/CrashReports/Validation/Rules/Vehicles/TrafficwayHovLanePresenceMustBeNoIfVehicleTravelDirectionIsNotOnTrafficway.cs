/*
 * Checks that a vehicle whose TravelDirection is NotOnTrafficway also has
 * TrafficwayHovLanePresence tagged No, adding a NotApplicable record against that property when it
 * does not. A null TravelDirection skips the check.
 */
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;


namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class TrafficwayHovLanePresenceMustBeNoIfVehicleTravelDirectionIsNotOnTrafficway : ValidationRuleBase<Vehicle>
    {
        public TrafficwayHovLanePresenceMustBeNoIfVehicleTravelDirectionIsNotOnTrafficway(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {
        }


        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // Bail out if we don't have the data we need to check.
            if (target.TravelDirection == null) return;

            if (target.TravelDirection.IsNotOnTrafficway)
    		{
                // The null-conditional makes an empty presence count as a mismatch: null?.IsNo
                // gives null, and null != true is true, so a NotOnTrafficway vehicle with no
                // presence chosen still gets a record.
                if (target.TrafficwayHovLanePresence?.IsNo != true)
                {
                    // The message is built from GetCodeDescription and property names rather than
                    // the human-readable wording the Required rules use.
                    report.AddRecord(ValidationStatus.NotApplicable)
                        .ForRule(this)
                        .AddTarget(target, nameof(Vehicle.TrafficwayHovLanePresence))
                        .Append($"{this.MetadataProvider.GetCodeDescription(target)}.{nameof(Vehicle.TrafficwayHovLanePresence)} must be No if {nameof(Vehicle.TravelDirection)} is NotOnTrafficway.");
                }
    		}
        }
    }
}
