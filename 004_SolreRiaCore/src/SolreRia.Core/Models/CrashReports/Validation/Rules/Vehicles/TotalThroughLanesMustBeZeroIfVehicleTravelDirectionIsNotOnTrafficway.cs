/*
 * Adds a fatal-error record when a vehicle's travel direction carries the NotOnTrafficway tag but
 * its through lane count is not 0. Without a travel direction the rule does nothing.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class TotalThroughLanesMustBeZeroIfVehicleTravelDirectionIsNotOnTrafficway : ValidationRuleBase<Vehicle>
    {
        public TotalThroughLanesMustBeZeroIfVehicleTravelDirectionIsNotOnTrafficway(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.TravelDirection == null)
            {
                return;
            }
            if (target.TravelDirection.IsNotOnTrafficway == true)
            {
                // A null count also compares unequal to 0, so an empty field fails here just as a
                // count of 2 would.
                if (target.TotalThroughLanes != 0)
                {
                    report
                    .AddRecord(ValidationStatus.FatalError)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.TotalThroughLanes))
                    .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.TotalThroughLanes)} must be 0 if {nameof(target.TravelDirection)} is NotOnTrafficway.");
                }
            }
        }
    }
}
