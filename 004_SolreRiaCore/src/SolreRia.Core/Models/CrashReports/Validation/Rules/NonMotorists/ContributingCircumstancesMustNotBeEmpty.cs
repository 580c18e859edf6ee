/*
 * Records an Error when a non-motorist has no contributing circumstances selected, asking in the
 * message for the actions or circumstances that applied at the time of the crash.
 */
using System.Collections.Generic;

using ECrash.Core.Models.ReferenceData;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;


namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists
{
    public class ContributingCircumstancesMustNotBeEmpty : ValidationRuleBase<NonMotorist>
    {
        public ContributingCircumstancesMustNotBeEmpty(IMetadataProvider<NonMotorist> metadataProvider)

            : base(metadataProvider)

        {
        }

        protected override void ValidateCore(NonMotorist target, ValidationReport report, IDictionary<string, object> context)
        {
            // Only an empty list fails, and a single entry of any kind passes. Count is read
            // directly, so the list is expected to be non-null.
            if (target.ContributingCircumstances.Count == 0)
                report.AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(NonMotorist.ContributingCircumstances))
                    .Append($"You must select any actions or circumstances that applied to {MetadataProvider.GetHumanReadableDescription(target)} at the time of the crash.");
        }
    }
}
