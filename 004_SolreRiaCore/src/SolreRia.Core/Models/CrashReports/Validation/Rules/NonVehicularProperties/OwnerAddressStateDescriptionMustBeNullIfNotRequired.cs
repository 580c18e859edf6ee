/*
 * Adds a Blocking record when an owner address state description is present even though the
 * selected state does not require one. The message is built from the code description and property
 * names, not from human-readable text.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonVehicularProperties;

public class OwnerAddressStateDescriptionMustBeNullIfNotRequired : ValidationRuleBase<NonVehicularProperty>
{
    public OwnerAddressStateDescriptionMustBeNullIfNotRequired(IMetadataProvider<NonVehicularProperty> metadataProvider)
        : base(metadataProvider)
    {}

    protected override void ValidateCore(NonVehicularProperty target, ValidationReport report, IDictionary<string, object?> context)
    {
        // A missing state and a state without RequiresDescription are treated the same way. For
        // example, a null state with the description "X" is reported.
        if (target.OwnerAddressState == null || !target.OwnerAddressState.RequiresDescription)
        {
            // Only null passes. An empty string still counts as a description that is present and
            // is reported.
            if (target.OwnerAddressStateDescription != null)
            {
                report.AddRecord(ValidationStatus.Blocking)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.OwnerAddressStateDescription))
                    .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.OwnerAddressStateDescription)} must be null if {nameof(target.OwnerAddressState)} does not have the RequiresDescription tag.");
            }
        }
    }
}
