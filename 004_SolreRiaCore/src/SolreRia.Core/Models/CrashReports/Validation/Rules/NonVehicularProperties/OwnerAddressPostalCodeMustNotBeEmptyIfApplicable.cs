/*
 * Adds a Warning when a non-vehicular property's owner postal code is blank, unless the owner
 * address is marked unknown. The message offers selecting Unknown as the other way to satisfy the
 * rule.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonVehicularProperties;

public class OwnerAddressPostalCodeMustNotBeEmptyIfApplicable :
    ValidationRuleBase<NonVehicularProperty>
{
    public OwnerAddressPostalCodeMustNotBeEmptyIfApplicable(IMetadataProvider<NonVehicularProperty> metadataProvider)
        : base(metadataProvider)
    { }

    protected override void ValidateCore(NonVehicularProperty target, ValidationReport report, IDictionary<string, object?> context)
    {
        // An owner address marked unknown needs no postal code, so the rule stops before it reads
        // the field.
        if (target.IsOwnerAddressUnknown)
        {
            return;
        }
        // Whitespace-only text counts as empty, so "  " is reported just like null or "".
        if (string.IsNullOrWhiteSpace(target.OwnerAddressPostalCode))
        {
            report.AddRecord(ValidationStatus.Warning)
                .ForRule(this)
                .AddTarget(target, nameof(target.OwnerAddressPostalCode))
                .Append($"You must enter the postal code for the address of the owner of {MetadataProvider.GetHumanReadableDescription(target)} or select Unknown.");
        }
    }
}
