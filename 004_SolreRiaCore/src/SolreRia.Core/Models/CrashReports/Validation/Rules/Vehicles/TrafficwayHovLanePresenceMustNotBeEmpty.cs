/*
 * Adds a Required record against TrafficwayHovLanePresence when a vehicle has no value for it,
 * naming the vehicle by its human-readable description in a message asking whether HOV lanes were
 * present.
 */
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;


namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class TrafficwayHovLanePresenceMustNotBeEmpty : ValidationRuleBase<Vehicle>
    {
        public TrafficwayHovLanePresenceMustNotBeEmpty(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {
        }


        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // Only null triggers the record, so a presence tagged No passes here.
            if (target.TrafficwayHovLanePresence == null)
            {
                report.AddRecord(ValidationStatus.Required)
                    .ForRule(this)
                    .AddTarget(target, nameof(Vehicle.TrafficwayHovLanePresence))
                    .Append($"You must indicate whether or not HOV lanes were present on the road on which {this.MetadataProvider.GetHumanReadableDescription(target)} was traveling.");
            }
        }
    }
}
