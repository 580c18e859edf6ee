/*
 * Adds a Required record against TravelDirection when a vehicle has no value for it, with a
 * message that names the vehicle by its human-readable description.
 */
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;


namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class TravelDirectionMustNotBeEmpty : ValidationRuleBase<Vehicle>
    {
        public TravelDirectionMustNotBeEmpty(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {
        }


        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // Only null is treated as missing; the other rules in this namespace skip their checks
            // while this value is null.
            if (target.TravelDirection == null)
            {
                report.AddRecord(ValidationStatus.Required)
                    .ForRule(this)
                    .AddTarget(target, nameof(Vehicle.TravelDirection))
                    .Append($"You must select the direction of travel of {this.MetadataProvider.GetHumanReadableDescription(target)}.");
            }
        }
    }
}
