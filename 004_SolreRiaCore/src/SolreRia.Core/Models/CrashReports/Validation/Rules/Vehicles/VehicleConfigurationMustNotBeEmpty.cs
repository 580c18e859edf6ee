/*
 * Adds a Required record against VehicleConfiguration when a vehicle has none selected, naming the
 * vehicle by its human-readable description.
 */
using System.Collections.Generic;
using System.Linq;


namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;
    using SolreRia.Core.Models.CrashReports.ReferenceData;

    public class VehicleConfigurationMustNotBeEmpty : ValidationRuleBase<Vehicle>
    {
        public VehicleConfigurationMustNotBeEmpty(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {
        }


        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // Only null counts as missing; the trailer and endorsement rules skip their checks
            // while this value is null.
            if (target.VehicleConfiguration == null)
            {
                report.AddRecord(ValidationStatus.Required)
                    .ForRule(this)
                    .AddTarget(target, nameof(Vehicle.VehicleConfiguration))
                    .Append($"You must select the configuration of {this.MetadataProvider.GetHumanReadableDescription(target)}.");
            }
        }
    }
}
