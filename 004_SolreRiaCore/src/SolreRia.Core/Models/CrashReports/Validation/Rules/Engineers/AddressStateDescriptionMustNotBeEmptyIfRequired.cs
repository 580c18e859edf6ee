/*
 * Requires a non-blank address state description when the engineer's selected state carries
 * RequiresDescription. If it is blank, an Error is recorded whose message uses the engineer's
 * human-readable description.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Engineers;

public class AddressStateDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<Engineer>
{
    public AddressStateDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<Engineer> metadataProvider) : base(metadataProvider)
    {
    }

    protected override void ValidateCore(Engineer target, ValidationReport report, IDictionary<string, object> context)
    {
        // The null check has to come before RequiresDescription is read. Having no state means
        // there is nothing to describe, so no record is added.
        if (target.AddressState == null)
        {
            return;
        }

        if (!target.AddressState.RequiresDescription)
        {
            return;
        }

        // Null, "" and whitespace-only text such as "  " all fail this check. The companion
        // must-be-null rule, by contrast, flags any non-null value.
        if (string.IsNullOrWhiteSpace(target.AddressStateDescription))
        {
            report.AddRecord(ValidationStatus.Error)
                .ForRule(this)
                .AddTarget(target, nameof(Engineer.AddressStateDescription))
                .Append($"You must describe the state from the address of {MetadataProvider.GetHumanReadableDescription(target)}.");
        }
    }

}
