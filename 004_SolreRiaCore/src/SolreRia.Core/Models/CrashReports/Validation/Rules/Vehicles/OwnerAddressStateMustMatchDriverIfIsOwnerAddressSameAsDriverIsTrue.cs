using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    /// <summary>
    /// Represents a validation rule to ensure that
    /// <see cref="Vehicle.OwnerAddressState"/> must equal <see cref="Driver"/>.<see cref="Driver.AddressState"/>
    /// when <see cref="Vehicle.IsOwnerAddressSameAsDriver"/> is true.
    /// </summary>
    public class OwnerAddressStateMustMatchDriverIfIsOwnerAddressSameAsDriverIsTrue : ValidationRuleBase<Vehicle>
    {
        /// <summary>
        /// Creates a new instance of the <see cref="OwnerAddressStateMustMatchDriverIfIsOwnerAddressSameAsDriverIsTrue"/> for a specified metadata provider.
        /// </summary>
        /// <param name="metadataProvider">The metadata provider to be used for property descriptions.</param>
        public OwnerAddressStateMustMatchDriverIfIsOwnerAddressSameAsDriverIsTrue(IMetadataProvider<Vehicle> metadataProvider)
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
            // A false flag allows any state.
            if (target.IsOwnerAddressSameAsDriver)
            {
                // Unlike the string rules, this uses != on the state objects. Unless that type
                // overloads the operator, this is a reference comparison, so two separate
                // instances with equal content fail. A missing driver matches only a null owner
                // state.
                if (target.OwnerAddressState != target.Driver?.AddressState)
                {
                    // The message is assembled from nameof, so it follows renames.
                    report.AddRecord(ValidationStatus.Error)
                        .ForRule(this)
                        .AddTarget(target, nameof(Vehicle.OwnerAddressState))
                        .Append(MetadataProvider.GetCodeDescription(target) + "." + nameof(Vehicle.OwnerAddressState) + " must equal " + nameof(Vehicle.Driver) + "." + nameof(Driver.AddressState) + " when " + nameof(Vehicle.IsOwnerAddressSameAsDriver) + " is true.");
                }
            }
        }
    }
}
