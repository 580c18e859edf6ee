/*
 * Applies the shared maximum-length check to the owner address city. The base class receives the
 * metadata provider and the property name, and it reads the current value through GetValue.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonVehicularProperties;

public class OwnerAddressCityMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<NonVehicularProperty>
{
    public OwnerAddressCityMustBeWithinMaximumLength(IMetadataProvider<NonVehicularProperty> metadataProvider)
        : base(metadataProvider, nameof(NonVehicularProperty.OwnerAddressCity))
    { }
    
    /// <summary>
    /// Returns the raw value, null included. Any handling of null or of the length limit is left to
    /// the base class.
    /// </summary>
    protected override string? GetValue(NonVehicularProperty target)
    {
        return target.OwnerAddressCity;
    }
}
