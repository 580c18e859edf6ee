/*
 * Flags a non-motorist's action-prior-to-crash description as Disallowed when no action is chosen
 * or the chosen action lacks RequiresDescription. Description text is therefore only kept next to
 * an action code that asks for it, and the message is code-level, built from GetCodeDescription.
 */
using System.Collections.Generic;

using ECrash.Core.Models.ReferenceData;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists
{
    public class ActionPriorToCrashDescriptionMustBeNullIfNotRequired : ValidationRuleBase<NonMotorist>
    {
        public ActionPriorToCrashDescriptionMustBeNullIfNotRequired(IMetadataProvider<NonMotorist> metadataProvider)

            : base(metadataProvider)

        {
        }

        protected override void ValidateCore(NonMotorist target, ValidationReport report, IDictionary<string, object> context)
        {
            // A null action counts as not requiring a description. The inner test is against null,
            // not whitespace, so even an empty string is reported. For example, an action whose
            // RequiresDescription is false plus an empty description gives one Disallowed record.
            if (target.ActionPriorToCrash == null || !target.ActionPriorToCrash.RequiresDescription)
                if (target.ActionPriorToCrashDescription != null) 
                    report.AddRecord(ValidationStatus.Disallowed)
                        .ForRule(this)
                        .AddTarget(target, nameof(NonMotorist.ActionPriorToCrashDescription))
                        .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(NonMotorist.ActionPriorToCrashDescription)} must be null if {nameof(NonMotorist.ActionPriorToCrash)} does not have the RequiresDescription tag.");
        }
    }
}
