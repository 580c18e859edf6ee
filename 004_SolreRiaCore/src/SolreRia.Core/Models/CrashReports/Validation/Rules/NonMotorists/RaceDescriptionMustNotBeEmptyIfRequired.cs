/*
 * Warns when the non-motorist's Race has RequiresDescription set but RaceDescription is null,
 * empty or whitespace. Early returns skip the check for a null or non-requiring race.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists
{
    public class RaceDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<NonMotorist>
    {
        public RaceDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<NonMotorist> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(NonMotorist target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.Race == null)
            {
                return;
            }

            if (!target.Race.RequiresDescription)
            {
                return;
            }

            // Example: a requiring Race with a RaceDescription of three spaces is blank to
            // IsNullOrWhiteSpace, so one Warning record is added.
            if (string.IsNullOrWhiteSpace(target.RaceDescription))
            {
                report
                    .AddRecord(ValidationStatus.Warning)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.RaceDescription))
                    .Append($"You must describe the race of {MetadataProvider.GetHumanReadableDescription(target)}.");
            }
        }
    }
}
