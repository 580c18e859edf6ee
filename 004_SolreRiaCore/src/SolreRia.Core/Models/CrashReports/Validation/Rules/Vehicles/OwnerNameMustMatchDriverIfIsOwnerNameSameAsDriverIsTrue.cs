using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    /// <summary>
    /// Represents a validation rule to ensure that <see cref="Vehicle.OwnerName"/>
    /// must be equal to <see cref="Driver.FullName"/> when <see cref="Vehicle.IsOwnerNameSameAsDriver"/> is true.
    /// </summary>
    public class OwnerNameMustMatchDriverIfIsOwnerNameSameAsDriverIsTrue : ValidationRuleBase<Vehicle>
    {
        /// <summary>
        /// Creates a new instance of the <see cref="OwnerNameMustMatchDriverIfIsOwnerNameSameAsDriverIsTrue"/> for a specified metadata provider.
        /// </summary>
        /// <param name="metadataProvider">The metadata provider to be used for property descriptions.</param>
        public OwnerNameMustMatchDriverIfIsOwnerNameSameAsDriverIsTrue(IMetadataProvider<Vehicle> metadataProvider)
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
            // When the name is not marked as the driver's, any owner name is allowed.
            if (target.IsOwnerNameSameAsDriver == false)
            {
                return;
            }

            // With no driver this is null, so only a null owner name then passes.
            var driverFullName = target.Driver?.FullName;
            // The ordinal compare means case and spacing must match exactly, e.g. "Ann  Lee" fails
            // against "Ann Lee". With both flags set, OwnerNameMustBeNullIfNotRequired also
            // applies, so both pass only when FullName is null.
            if (string.Equals(target.OwnerName, driverFullName, StringComparison.Ordinal) == false)
            {
                // The message refers to FullName by nameof, so it follows renames.
                report.AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(Vehicle.OwnerName))
                    .Append(MetadataProvider.GetCodeDescription(target) + "." + nameof(Vehicle.OwnerName) + " must equal the result of " + nameof(Vehicle.Driver) + "." + nameof(Driver.FullName) + " when " + nameof(Vehicle.IsOwnerNameSameAsDriver) + " is true.");
            }
        }
    }
}
