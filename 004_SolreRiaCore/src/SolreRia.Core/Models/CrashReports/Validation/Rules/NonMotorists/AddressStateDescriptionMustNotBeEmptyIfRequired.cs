/*
 * Records an Error when a non-motorist's chosen address state carries RequiresDescription but the
 * state description is null, empty or whitespace. It pairs with the rule that disallows the
 * description when the flag is absent.
 */
using System.Collections.Generic;

using ECrash.Core.Models.ReferenceData;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists
{
    public class AddressStateDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<NonMotorist>
    {
        public AddressStateDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<NonMotorist> metadataProvider)

            : base(metadataProvider)

        {
        }

        protected override void ValidateCore(NonMotorist target, ValidationReport report, IDictionary<string, object> context)
        {
            // A missing state, or a state without the flag, ends the check with no record. Only
            // the flagged case goes on to test the text.
            if (target.AddressState == null) return;
            if (!target.AddressState.RequiresDescription) return;
            if (string.IsNullOrWhiteSpace(target.AddressStateDescription))
                report.AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(NonMotorist.AddressStateDescription))
                    .Append($"You must describe the state from the address of {MetadataProvider.GetHumanReadableDescription(target)}.");
        }
    }
}
