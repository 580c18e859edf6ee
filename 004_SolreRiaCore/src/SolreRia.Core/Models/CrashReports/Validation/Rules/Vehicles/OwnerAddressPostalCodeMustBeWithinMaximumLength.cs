using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    /// <summary>
    /// Represents a validation rule to ensure that
    /// <see cref="Vehicle.OwnerAddressPostalCode"/> must be within the maximum length.
    /// </summary>
    public class OwnerAddressPostalCodeMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<Vehicle>
    {
        /// <summary>
        /// Creates a new instance of the <see cref="OwnerAddressPostalCodeMustBeWithinMaximumLength"/> for a specified metadata provider.
        /// </summary>
        /// <param name="metadataProvider">The metadata provider to be used for property descriptions.</param>
        public OwnerAddressPostalCodeMustBeWithinMaximumLength(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider, nameof(Vehicle.OwnerAddressPostalCode))
        { }

        /// <summary>
        /// Gets the value of the <see cref="T:MaximumLengthValidationRuleBase`1.PropertyName" /> property from <paramref name="target" />.
        /// </summary>
        /// <param name="target">The object, such as <typeparamref name="T" />, from which to obtain the value.</param>
        /// <returns>
        /// A <see cref="string" /> containing the value of <typeparamref name="T" />.<see cref="P:MaximumLengthValidationRuleBase`1.PropertyName" />.
        /// </returns>
        protected override string GetValue(Vehicle target)
        {
            // The name given to the base constructor must match the property returned here, or the
            // base pairs the wrong name with this value.
            return target.OwnerAddressPostalCode;
        }
    }
}
