/*
 * Raises an error when the engineer's race is flagged RequiresDescription but the description is
 * null, empty or whitespace. An unset race and an untagged race both return early, so only a
 * tagged race makes the text mandatory.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Engineers
{
    using System.Collections.Generic;
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;

    public class RaceDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<Engineer>
    {
        public RaceDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<Engineer> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Engineer target, ValidationReport report, IDictionary<string, object> context)
        {
            // Stops before the flag read below, which would otherwise dereference null.
            if (target.Race == null)
            {
                return;
            }

            if (!target.Race.RequiresDescription)
            {
                return;
            }

            // For example, a tagged race with "   " yields one Error record targeting
            // RaceDescription.
            if (string.IsNullOrWhiteSpace(target.RaceDescription))
            {
                report
                    .AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.RaceDescription))
                    .Append($"You must describe the race of {MetadataProvider.GetHumanReadableDescription(target)}.");
            }
        }
    }
}
