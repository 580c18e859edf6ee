/*
 * Records an Error when at least one selected contributing circumstance of a non-motorist carries
 * RequiresDescription but the single shared description is null, empty or whitespace.
 */
using System.Collections.Generic;
using System.Linq;

using ECrash.Core.Models.ReferenceData;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists
{
    public class ContributingCircumstancesDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<NonMotorist>
    {
        public ContributingCircumstancesDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<NonMotorist> metadataProvider)

            : base(metadataProvider)

        {
        }

        protected override void ValidateCore(NonMotorist target, ValidationReport report, IDictionary<string, object> context)
        {
            // One flagged entry among several is enough to demand the description, and all flagged
            // entries share the one description field. An empty list returns here with no record.
            if (!target.ContributingCircumstances.Any(x => x.RequiresDescription)) return;
            if (string.IsNullOrWhiteSpace(target.ContributingCircumstancesDescription))
                report.AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(NonMotorist.ContributingCircumstancesDescription))
                    .Append($"You must describe the contributing circumstance for {MetadataProvider.GetHumanReadableDescription(target)}.");
        }
    }
}
