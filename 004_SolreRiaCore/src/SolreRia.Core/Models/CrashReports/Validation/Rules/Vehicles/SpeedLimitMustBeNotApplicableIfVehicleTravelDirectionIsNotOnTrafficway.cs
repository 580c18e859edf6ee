/*
 * Requires the speed limit to be marked not applicable when the vehicle's travel direction says it
 * was not on a trafficway.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class SpeedLimitMustBeNotApplicableIfVehicleTravelDirectionIsNotOnTrafficway : ValidationRuleBase<Vehicle>
    {
        public SpeedLimitMustBeNotApplicableIfVehicleTravelDirectionIsNotOnTrafficway(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // With no travel direction there is nothing to compare, so the rule stops here rather
            // than dereferencing null.
            if (target.TravelDirection == null)
                return;

            // Only the IsSpeedLimitNotApplicable flag is targeted. The speed limit value itself is
            // not inspected here.
            if (target.TravelDirection.IsNotOnTrafficway && target.IsSpeedLimitNotApplicable == false)
            {
                report.AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.IsSpeedLimitNotApplicable))
                    .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.IsSpeedLimitNotApplicable)} must be true if {nameof(target.TravelDirection)} is NotOnTrafficway.");
            }
        }
    }
}
