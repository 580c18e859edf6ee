using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    /// <summary>
    /// Represents a validation rule to ensure that
    /// <see cref="Vehicle.OwnerAddressPostalCode"/> must not be <see langword="null"/>,
    /// empty or contain only white-space characters if <see cref="Vehicle.IsOwnerAddressUnknown"/> is false.
    /// </summary>
    public class OwnerAddressPostalCodeMustNotBeEmptyIfApplicable : ValidationRuleBase<Vehicle>
    {
        /// <summary>
        /// Creates a new instance of the <see cref="OwnerAddressPostalCodeMustNotBeEmptyIfApplicable"/> for a specified metadata provider.
        /// </summary>
        /// <param name="metadataProvider">The metadata provider to be used for property descriptions.</param>
        public OwnerAddressPostalCodeMustNotBeEmptyIfApplicable(IMetadataProvider<Vehicle> metadataProvider)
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
            // An unknown address bypasses this check; a postal code entered anyway is not rejected
            // here.
            if (target.IsOwnerAddressUnknown)
            {
                return;
            }

            // Whitespace-only input is treated the same as null or "".
            if (string.IsNullOrWhiteSpace(target.OwnerAddressPostalCode))
            {
                // The Incomplete status and the "or select Unknown" wording match the flag tested
                // above, which is the only exemption.
                report.AddRecord(ValidationStatus.Incomplete)
                    .ForRule(this)
                    .AddTarget(target, nameof(Vehicle.OwnerAddressPostalCode))
                    .Append("You must enter the postal code for the address of the owner of " + MetadataProvider.GetHumanReadableDescription(target) + " or select Unknown.");
            }
        }
    }
}
