using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    /// <summary>
    /// Represents a validation rule to ensure that
    /// <see cref="Vehicle.OwnerAddressStateDescription"/> must be null if <see cref="Vehicle.OwnerAddressState"/>
    /// does not have the "RequiresDescription" tag.
    /// </summary>
    public class OwnerAddressStateDescriptionMustBeNullIfNotRequired : ValidationRuleBase<Vehicle>
    {
        /// <summary>
        /// Creates a new instance of the <see cref="OwnerAddressStateDescriptionMustBeNullIfNotRequired"/> for a specified metadata provider.
        /// </summary>
        /// <param name="metadataProvider">The metadata provider to be used for property descriptions.</param>
        public OwnerAddressStateDescriptionMustBeNullIfNotRequired(IMetadataProvider<Vehicle> metadataProvider)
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
            // A null state counts as not requiring a description, so a description with no state
            // selected is an Error.
            if (target.OwnerAddressState == null || target.OwnerAddressState.RequiresDescription == false)
            {
                // Only null passes here. An empty "" still fails, although the not-empty rule
                // treats "" as missing.
                if (target.OwnerAddressStateDescription != null)
                {
                    // Errors here name code members, unlike the user-facing Incomplete messages,
                    // which use the human-readable description.
                    report.AddRecord(ValidationStatus.Error)
                        .ForRule(this)
                        .AddTarget(target, nameof(Vehicle.OwnerAddressStateDescription))
                        .Append(MetadataProvider.GetCodeDescription(target) + "." + nameof(Vehicle.OwnerAddressStateDescription) + " must be null if " + nameof(Vehicle.OwnerAddressState) + " does not have the RequiresDescription tag.");
                }
            }
        }
    }
}
