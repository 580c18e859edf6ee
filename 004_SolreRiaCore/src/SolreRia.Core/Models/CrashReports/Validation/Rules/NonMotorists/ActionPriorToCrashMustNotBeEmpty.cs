/*
 * Records an Error when a non-motorist has no action prior to the crash selected, naming the
 * person through the metadata provider's human-readable description.
 */
using System.Collections.Generic;

using ECrash.Core.Models.ReferenceData;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists
{
    public class ActionPriorToCrashMustNotBeEmpty : ValidationRuleBase<NonMotorist>
    {
        public ActionPriorToCrashMustNotBeEmpty(IMetadataProvider<NonMotorist> metadataProvider)

            : base(metadataProvider)

        {
        }

        protected override void ValidateCore(NonMotorist target, ValidationReport report, IDictionary<string, object> context)
        {
            // Only null fails. Whether the selected action then needs a description is checked by
            // the separate description rules.
            if (target.ActionPriorToCrash == null)
                report.AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(NonMotorist.ActionPriorToCrash))
                    .Append($"You must indicate the action prior to crash for {MetadataProvider.GetHumanReadableDescription(target)}.");
        }
    }
}
