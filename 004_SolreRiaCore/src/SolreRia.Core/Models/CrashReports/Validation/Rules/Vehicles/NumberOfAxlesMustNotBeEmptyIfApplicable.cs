using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    /// <summary>
    /// Represents a validation rule to ensure that:
    /// <see cref="Vehicle.NumberOfAxles"/> must not be null if <see cref="Vehicle.VehicleConfiguration"/> does not have the "No" tag; and
    /// <see cref="Vehicle.NumberOfAxles"/> must not be null if <see cref="Vehicle.IsNumberOfAxlesUnknown"/> is false.
    /// </summary>
    public class NumberOfAxlesMustNotBeEmptyIfApplicable : ValidationRuleBase<Vehicle>
    {
        /// <summary>
        /// Creates a new instance of the <see cref="NumberOfAxlesMustNotBeEmptyIfApplicable"/> for a specified metadata provider.
        /// </summary>
        /// <param name="metadataProvider">The metadata provider to be used for property descriptions.</param>
        public NumberOfAxlesMustNotBeEmptyIfApplicable(IMetadataProvider<Vehicle> metadataProvider)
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
            // Only a "No" configuration exempts the count. A null configuration does not, so a
            // vehicle with no configuration and no count is still reported.
            if (target.VehicleConfiguration != null && target.VehicleConfiguration.IsNo)
            {
                    return;
            }

            // This exemption mirrors NumberOfAxlesMustBeNullIfNotApplicable, which requires a null
            // count whenever the unknown flag is set.
            if (target.IsNumberOfAxlesUnknown)
                {
                    return;
                }

            // Special validation if user says they know axles, but they didn't actually enter anything
            if (!target.NumberOfAxles.HasValue)
            {
                // Only null is treated as missing; a count of 0 passes this rule. The status is
                // Incomplete and the message is worded for the user.
                report.AddRecord(ValidationStatus.Incomplete)
                    .ForRule(this)
                    .AddTarget(target, nameof(Vehicle.NumberOfAxles))
                    .Append("You must enter the number of axles in use by " + MetadataProvider.GetHumanReadableDescription(target) + ".");
            }
        }
    }
}
