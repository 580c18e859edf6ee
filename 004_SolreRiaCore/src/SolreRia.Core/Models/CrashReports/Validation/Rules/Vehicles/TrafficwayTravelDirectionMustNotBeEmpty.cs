/*
 * Adds a Required record against TrafficwayTravelDirection when a vehicle has no value for it,
 * asking for the permitted travel directions on the road the vehicle was using.
 */
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class TrafficwayTravelDirectionMustNotBeEmpty : ValidationRuleBase<Vehicle>
    {
        public TrafficwayTravelDirectionMustNotBeEmpty(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {
        }


        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // Only null counts as empty; a value of NotOnTrafficway is accepted here and is
            // checked by the other TrafficwayTravelDirection rules.
            if (target.TrafficwayTravelDirection == null)
            {
                report.AddRecord(ValidationStatus.Required)
                    .ForRule(this)
                    .AddTarget(target, nameof(Vehicle.TrafficwayTravelDirection))
                    .Append($"You must select the directions in which travel was permitted for the road on which {this.MetadataProvider.GetHumanReadableDescription(target)} was traveling.");
            }
        }
    }
}
