/*
 * Requires a through lane count when the vehicle's trafficway division is known. A null division
 * or one tagged unknown ends the check; otherwise a null count adds an error record aimed at
 * TotalThroughLanes.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class TotalThroughLanesMustNotBeEmptyIfRequired : ValidationRuleBase<Vehicle>
    {
        public TotalThroughLanesMustNotBeEmptyIfRequired(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // Using ?. means a null vehicle returns quietly here rather than throwing on the
            // division access.
            if (target?.TrafficwayDivision == null)
            {
                return;
            }
            if (target.TrafficwayDivision.IsUnknown == true)
            {
                return;
            }
            if (target.TotalThroughLanes == null)
            {
                report
                .AddRecord(ValidationStatus.Error)
                .ForRule(this)
                .AddTarget(target, nameof(target.TotalThroughLanes))
                .Append("You must enter the number of through lanes for " + MetadataProvider.GetHumanReadableDescription(target) + " if trafficway division is not unknown.");
            }
        }
    }
}
