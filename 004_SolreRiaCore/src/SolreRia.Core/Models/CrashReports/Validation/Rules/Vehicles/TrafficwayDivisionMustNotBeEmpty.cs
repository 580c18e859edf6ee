/*
 * Adds a Required record against TrafficwayDivision when a vehicle has no value for it, naming the
 * vehicle through the metadata provider's human-readable description.
 */
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;


namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class TrafficwayDivisionMustNotBeEmpty : ValidationRuleBase<Vehicle>
    {
        /// <summary>
        /// The provider handed to the base class is what MetadataProvider returns when the message
        /// is built.
        /// </summary>
        public TrafficwayDivisionMustNotBeEmpty(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {
        }


        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // Only null counts as empty, so any selected division passes whatever its tags.
            if (target.TrafficwayDivision == null)
            {
                report.AddRecord(ValidationStatus.Required)
                    .ForRule(this)
                    .AddTarget(target, nameof(Vehicle.TrafficwayDivision))
                    .Append($"You must indicate how the road on which {this.MetadataProvider.GetHumanReadableDescription(target)} was traveling was divided.");
            }
        }
    }
}
