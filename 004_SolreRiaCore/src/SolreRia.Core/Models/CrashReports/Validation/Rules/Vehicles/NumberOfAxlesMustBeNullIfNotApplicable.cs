using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    /// <summary>
    /// Represents a validation rule to ensure that:
    /// <see cref="Vehicle.NumberOfAxles"/> must be null if <see cref="Vehicle.VehicleConfiguration"/> has the "No" tag; and
    /// <see cref="Vehicle.NumberOfAxles"/> must be null if <see cref="Vehicle.IsNumberOfAxlesUnknown"/> is true.
    /// </summary>
    public class NumberOfAxlesMustBeNullIfNotApplicable : ValidationRuleBase<Vehicle>
    {
        /// <summary>
        /// Creates a new instance of the <see cref="NumberOfAxlesMustBeNullIfNotApplicable"/> for a specified metadata provider.
        /// </summary>
        /// <param name="metadataProvider">The metadata provider to be used for property descriptions.</param>
        public NumberOfAxlesMustBeNullIfNotApplicable(IMetadataProvider<Vehicle> metadataProvider)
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
            // Ignore null if there's nothing to validate.
            if (!target.NumberOfAxles.HasValue)
            {
                        return;
                    }

            // The null check on the configuration means an unset configuration with an entered
            // count passes. Either condition alone is enough, and both together still give a
            // single record.
            if (target.IsNumberOfAxlesUnknown || (target.VehicleConfiguration != null && target.VehicleConfiguration.IsNo))
            {
                // This pairs with NumberOfAxlesMustNotBeEmptyIfApplicable: the count must be null
                // in exactly the cases that rule skips.
                report.AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(Vehicle.NumberOfAxles))
                    .Append(MetadataProvider.GetCodeDescription(target) + "." + nameof(Vehicle.NumberOfAxles) + " must be null if " + nameof(Vehicle.IsNumberOfAxlesUnknown) + " is true or " + nameof(Vehicle.VehicleConfiguration) + " has the No tag.");
            }
        }
    }
}
