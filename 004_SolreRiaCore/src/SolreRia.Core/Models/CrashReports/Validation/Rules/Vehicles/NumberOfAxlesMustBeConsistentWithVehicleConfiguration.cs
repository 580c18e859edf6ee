using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    /// <summary>
    /// Represents a validation rule to ensure that:
    /// <see cref="Vehicle.NumberOfAxles"/> must be 2 if <see cref="Vehicle.VehicleConfiguration"/> has the "HasTwoAxles" tag; and
    /// <see cref="Vehicle.IsNumberOfAxlesUnknown"/> must be false if <see cref="Vehicle.VehicleConfiguration"/> has the "HasTwoAxles" tag; and
    /// <see cref="Vehicle.NumberOfAxles"/> must be at least 3 if <see cref="Vehicle.VehicleConfiguration"/> has the "HasThreePlusAxles" tag.
    /// </summary>
    public class NumberOfAxlesMustBeConsistentWithVehicleConfiguration : ValidationRuleBase<Vehicle>
    {
        /// <summary>
        /// Creates a new instance of the <see cref="NumberOfAxlesMustBeConsistentWithVehicleConfiguration"/> for a specified metadata provider.
        /// </summary>
        /// <param name="metadataProvider">The metadata provider to be used for property descriptions.</param>
        public NumberOfAxlesMustBeConsistentWithVehicleConfiguration(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        { }

        /// <summary>
        /// Performs the validation of the target object.
        /// </summary>
        /// <param name="target">The target object to be validated.</param>
        /// <param name="report">The current report in which to report a validation record if the target object fails validation.</param>
        /// <param name="context">A dictionary of relevant user-defined parameters.</param>
        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // Without a configuration neither tag can be read, so this rule reports nothing,
            // whatever the axle values are.
            if (target.VehicleConfiguration == null)
            {
                return;
            }

            // Both two-axle checks run independently, so one vehicle can get two Error records,
            // e.g. unknown set and the count left null.
            if (target.VehicleConfiguration.HasTwoAxles)
            {
                if (target.IsNumberOfAxlesUnknown)
                {
                    report.AddRecord(ValidationStatus.Error)
                        .ForRule(this)
                        .AddTarget(target, nameof(Vehicle.IsNumberOfAxlesUnknown))
                        .Append(MetadataProvider.GetCodeDescription(target) + "." + nameof(Vehicle.IsNumberOfAxlesUnknown) + " must be false if " + nameof(Vehicle.VehicleConfiguration) + " has the HasTwoAxles tag.");
                }

                // A null count also fails here, because a lifted nullable comparison makes null !=
                // 2 true.
                if (target.NumberOfAxles != 2)
                {
                    report.AddRecord(ValidationStatus.Error)
                        .ForRule(this)
                        .AddTarget(target, nameof(Vehicle.NumberOfAxles))
                        .Append(MetadataProvider.GetCodeDescription(target) + "." + nameof(Vehicle.NumberOfAxles) + " must be 2 if " + nameof(Vehicle.VehicleConfiguration) + " has the HasTwoAxles tag.");
                }
            }

            // This is not an else, so a configuration carrying both tags would run both blocks and
            // could never pass both.
            if (target.VehicleConfiguration.HasThreePlusAxles)
            {
                // A null count is skipped here, unlike the two-axle check. Only a Warning is
                // raised: a count of 2 warns, and 3 or more passes.
                if (target.NumberOfAxles.HasValue && target.NumberOfAxles < 3)
                {
                    report.AddRecord(ValidationStatus.Warning)
                        .ForRule(this)
                        .AddTarget(target, nameof(Vehicle.NumberOfAxles))
                        .Append(MetadataProvider.GetHumanReadableDescription(target) + " must have 3 or more axles if its vehicle configuration is \"" + target.VehicleConfiguration.Name + "\".");
                }
            }
        }
    }
}
