using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonVehicularProperties;

/// <summary>
/// Validation rule that checks to make sure the owner address city is not empty if the address is not unknown.
/// </summary>
public class OwnerAddressCityMustNotBeEmptyIfApplicable :
    ValidationRuleBase<NonVehicularProperty>
{
    public OwnerAddressCityMustNotBeEmptyIfApplicable(IMetadataProvider<NonVehicularProperty> metadataProvider)
        : base(metadataProvider)
    { }

    protected override void ValidateCore(NonVehicularProperty target, ValidationReport report, IDictionary<string, object?> context)
    {
        // An owner address marked unknown needs no city, so the rule stops here and records
        // nothing.
        if (target.IsOwnerAddressUnknown)
        {
            return;
        }
        // Whitespace-only text counts as empty, so a city of spaces still warns.
        if (string.IsNullOrWhiteSpace(target.OwnerAddressCity))
        {
            report.AddRecord(ValidationStatus.Warning)
                .ForRule(this)
                .AddTarget(target, nameof(target.OwnerAddressCity))
                .Append($"You must enter the city for the address of the owner of {MetadataProvider.GetHumanReadableDescription(target)} or select Unknown.");
        }
    }
}
