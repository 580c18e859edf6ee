/*
 * Applies the shared maximum-length check to the owner address postal code. The base class gets
 * the metadata provider and the property name, and it reads the value to measure through GetValue.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonVehicularProperties;

public class OwnerAddressPostalCodeMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<NonVehicularProperty>
{
    public OwnerAddressPostalCodeMustBeWithinMaximumLength(IMetadataProvider<NonVehicularProperty> metadataProvider)
        : base(metadataProvider, nameof(NonVehicularProperty.OwnerAddressPostalCode))
    { }
    
    /// <summary>
    /// Returns the stored value unchanged. Null is passed to the base class as it is.
    /// </summary>
    protected override string? GetValue(NonVehicularProperty target)
    {
        return target.OwnerAddressPostalCode;
    }
}
