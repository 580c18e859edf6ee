/*
 * Flags a non-motorist's contributing circumstances description as Disallowed when none of the
 * selected circumstances carries RequiresDescription. The free text is therefore only allowed
 * alongside at least one circumstance that asks for it.
 */
using System.Collections.Generic;
using System.Linq;

using ECrash.Core.Models.ReferenceData;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists
{
    public class ContributingCircumstancesDescriptionMustBeNullIfNotRequired : ValidationRuleBase<NonMotorist>
    {
        public ContributingCircumstancesDescriptionMustBeNullIfNotRequired(IMetadataProvider<NonMotorist> metadataProvider)

            : base(metadataProvider)

        {
        }

        protected override void ValidateCore(NonMotorist target, ValidationReport report, IDictionary<string, object> context)
        {
            // Any returns false for an empty list, so with no circumstances selected a non-null
            // description is still reported. The list itself must not be null, since Any throws on
            // a null source. For example, two unflagged circumstances plus a description give one
            // Disallowed record.
            if (!target.ContributingCircumstances.Any(x => x.RequiresDescription))
                if (target.ContributingCircumstancesDescription != null) 
                    report.AddRecord(ValidationStatus.Disallowed)
                        .ForRule(this)
                        .AddTarget(target, nameof(NonMotorist.ContributingCircumstancesDescription))
                        .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(NonMotorist.ContributingCircumstancesDescription)} must be null if {nameof(NonMotorist.ContributingCircumstances)} does not have the RequiresDescription tag.");
        }
    }
}
