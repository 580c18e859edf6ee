/*
 * Adds a Required record against VehicleLoadPermit when a vehicle has no value for it, asking
 * whether the vehicle's load was permitted.
 */
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;


namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class VehicleLoadPermitMustNotBeEmpty : ValidationRuleBase<Vehicle>
    {
        public VehicleLoadPermitMustNotBeEmpty(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {
        }


        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // Only null counts as missing, so any selected permit answer passes.
            if (target.VehicleLoadPermit == null)
            {
                report.AddRecord(ValidationStatus.Required)
                    .ForRule(this)
                    .AddTarget(target, nameof(Vehicle.VehicleLoadPermit))
                    .Append($"You must indicate whether the load carried by {this.MetadataProvider.GetHumanReadableDescription(target)} was permitted.");
            }
        }
    }
}
