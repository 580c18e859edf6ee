/*
 * Checks that a vehicle whose TravelDirection is NotOnTrafficway also has
 * TrafficwayHovLaneRelation tagged No, adding a NotApplicable record against that property when it
 * does not. A null TravelDirection skips the check.
 */
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;


namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class TrafficwayHovLaneRelationMustBeNoIfVehicleTravelDirectionIsNotOnTrafficway : ValidationRuleBase<Vehicle>
    {

        public TrafficwayHovLaneRelationMustBeNoIfVehicleTravelDirectionIsNotOnTrafficway(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {
        }


        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // Bail out if we don't have the data we need to check.
            if (target.TravelDirection == null) return;

            if (target.TravelDirection.IsNotOnTrafficway)
    		{
                // The null-conditional makes an empty relation fail as well: null?.IsNo is null,
                // which is not equal to true, so a record is added even when nothing is selected.
                if (target.TrafficwayHovLaneRelation?.IsNo != true)
                {
                    // The message is built from the code description and property names, not the
                    // human-readable description.
                    report.AddRecord(ValidationStatus.NotApplicable)
                        .ForRule(this)
                        .AddTarget(target, nameof(Vehicle.TrafficwayHovLaneRelation))
                        .Append($"{this.MetadataProvider.GetCodeDescription(target)}.{nameof(Vehicle.TrafficwayHovLaneRelation)} must be No if {nameof(Vehicle.TravelDirection)} is NotOnTrafficway.");
                }
    		}
        }
    }
}
