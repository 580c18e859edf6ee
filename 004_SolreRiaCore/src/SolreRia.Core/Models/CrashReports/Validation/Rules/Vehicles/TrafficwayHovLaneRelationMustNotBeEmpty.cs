/*
 * Adds a Required record against TrafficwayHovLaneRelation when a vehicle has no value for it,
 * with a message that names the vehicle and asks whether the crash was related to an HOV lane.
 */
using System.Collections.Generic;
using System.Linq;


namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;
    using SolreRia.Core.Models.CrashReports.ReferenceData;

    public class TrafficwayHovLaneRelationMustNotBeEmpty : ValidationRuleBase<Vehicle>
    {
        public TrafficwayHovLaneRelationMustNotBeEmpty(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {
        }


        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // Only null triggers the record; any selected relation, including one tagged No,
            // passes.
            if (target.TrafficwayHovLaneRelation == null)
            {
                report.AddRecord(ValidationStatus.Required)
                    .ForRule(this)
                    .AddTarget(target, nameof(Vehicle.TrafficwayHovLaneRelation))
                    .Append($"You must indicate whether or not the crash was related to an HOV lane on the road on which {this.MetadataProvider.GetHumanReadableDescription(target)} was traveling.");
            }
        }
    }
}
