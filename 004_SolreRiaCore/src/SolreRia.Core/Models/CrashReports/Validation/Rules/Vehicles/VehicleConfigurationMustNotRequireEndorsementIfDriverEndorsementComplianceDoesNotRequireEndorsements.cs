/*
 * Reports an Error when a vehicle's configuration requires a license endorsement but the driver's
 * EndorsementCompliance says endorsements are not required. It reads the vehicle's Driver, so it
 * needs a second metadata provider to describe the driver in the message. Missing driver,
 * compliance or configuration skips the check.
 */
using System.Collections.Generic;
using System.Linq;


namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;
    using SolreRia.Core.Models.CrashReports.ReferenceData;

    public class VehicleConfigurationMustNotRequireEndorsementIfDriverEndorsementComplianceDoesNotRequireEndorsements : ValidationRuleBase<Vehicle>
    {
        /// <summary>
        /// Supplied through the constructor, this provider describes target.Driver in the second
        /// part of the message, because the base MetadataProvider is typed for Vehicle.
        /// </summary>
        protected IMetadataProvider<Driver> driverMetadataProvider;

        public VehicleConfigurationMustNotRequireEndorsementIfDriverEndorsementComplianceDoesNotRequireEndorsements(IMetadataProvider<Vehicle> metadataProvider, IMetadataProvider<Driver> driverMetadataProvider)
            : base(metadataProvider)
        {
            this.driverMetadataProvider = driverMetadataProvider;
        }


        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // We don't have enough information to check this, just bail out.
            if (target.Driver == null || target.Driver.EndorsementCompliance == null || target.VehicleConfiguration == null) return;

            // With 61005100, we checked to make sure that a license class was provided if the endorsement compliance
            // did not have the NoEndorsementRequired tag.
            if ( !target.Driver.EndorsementCompliance.AreEndorsementsRequired && target.VehicleConfiguration.IsEndorsementRequired )
            {
                // The record targets both VehicleConfiguration on the vehicle and
                // EndorsementCompliance on the driver, so the conflict is tied to both fields. The
                // message is assembled from two Append calls: the first ends with a comma and a
                // space, and the second names the driver and the compliance value.
                report.AddRecord(ValidationStatus.Error)
                .ForRule(this)
                .AddTarget(target, nameof(Vehicle.VehicleConfiguration))
                .AddTarget(target.Driver, nameof(Driver.EndorsementCompliance))
                .Append($"{this.MetadataProvider.GetHumanReadableDescription(target)}'s Vehicle Configuration (\"{target.VehicleConfiguration.Name}\") requires a license endorsement, ")
                .Append($"but {this.driverMetadataProvider.GetHumanReadableDescription(target.Driver)}'s Endorsement Compliance is \"{target.Driver.EndorsementCompliance.Name}.\"");
            }
        }
    }
}
