/*
 * Asks for a written description whenever a non-motorist's chosen action prior to the crash
 * carries RequiresDescription. It records an Error with a human-readable message when the text is
 * null, empty or whitespace, and mirrors the rule that disallows a description when the flag is
 * absent.
 */
using System.Collections.Generic;

using ECrash.Core.Models.ReferenceData;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists
{
    public class ActionPriorToCrashDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<NonMotorist>
    {
        public ActionPriorToCrashDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<NonMotorist> metadataProvider)

            : base(metadataProvider)

        {
        }

        protected override void ValidateCore(NonMotorist target, ValidationReport report, IDictionary<string, object> context)
        {
            // Neither a missing action nor an unflagged action adds a record here. A missing
            // action is the concern of ActionPriorToCrashMustNotBeEmpty.
            if (target.ActionPriorToCrash == null) return;
            if (!target.ActionPriorToCrash.RequiresDescription) return;
            if (string.IsNullOrWhiteSpace(target.ActionPriorToCrashDescription))
                report.AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(NonMotorist.ActionPriorToCrashDescription))
                    .Append($"You must describe the action that {MetadataProvider.GetHumanReadableDescription(target)} was performing prior to the crash.");
        }
    }
}
