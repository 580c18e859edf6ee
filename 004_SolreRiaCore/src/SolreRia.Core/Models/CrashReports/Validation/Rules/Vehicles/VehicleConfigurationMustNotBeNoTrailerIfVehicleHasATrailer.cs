/*
 * Reports an Error against VehicleConfiguration when the vehicle has at least one trailer but its
 * configuration has the CannotHaveTrailer flag. A null configuration, or a null or empty Trailers
 * list, skips the check.
 */
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;


namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class VehicleConfigurationMustNotBeNoTrailerIfVehicleHasATrailer : ValidationRuleBase<Vehicle>
    {
        public VehicleConfigurationMustNotBeNoTrailerIfVehicleHasATrailer(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {
        }


        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // Note - need to make sure the vehicle configuration is populated...
            if (target.VehicleConfiguration == null || target.Trailers == null || target.Trailers.Count == 0) return;

            // Just the presence of trailers is checked, not their count or content; one trailer is
            // enough to make this flag an error.
            if (target.VehicleConfiguration.CannotHaveTrailer)
            {
                // The configuration's Name is included in the message, so the user sees which
                // selection conflicts with the trailer.
                report.AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(Vehicle.VehicleConfiguration))
                    .Append($"Vehicle Configuration for {this.MetadataProvider.GetHumanReadableDescription(target)} must not be {target.VehicleConfiguration.Name} if the vehicle has a trailer.");
            }
        }
    }
}
