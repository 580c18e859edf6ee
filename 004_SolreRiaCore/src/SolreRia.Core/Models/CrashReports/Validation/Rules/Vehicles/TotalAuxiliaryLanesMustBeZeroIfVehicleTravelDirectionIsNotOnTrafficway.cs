/*
 * Adds a fatal-error record when a vehicle's travel direction carries the NotOnTrafficway tag but
 * its auxiliary lane count is anything other than 0. A vehicle without a travel direction is
 * skipped.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class TotalAuxiliaryLanesMustBeZeroIfVehicleTravelDirectionIsNotOnTrafficway : ValidationRuleBase<Vehicle>
    {
        public TotalAuxiliaryLanesMustBeZeroIfVehicleTravelDirectionIsNotOnTrafficway(IMetadataProvider<Vehicle> metadataProvider)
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
                // Under C#'s lifted comparison a null count is also unequal to 0, so an empty
                // count is flagged here just like a positive one.
                if (target.TotalAuxiliaryLanes != 0)
                {
                    report
                    .AddRecord(ValidationStatus.FatalError)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.TotalAuxiliaryLanes))
                    .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.TotalAuxiliaryLanes)} must be 0 if {nameof(target.TravelDirection)} is NotOnTrafficway.");
                }
            }
        }
    }
}
