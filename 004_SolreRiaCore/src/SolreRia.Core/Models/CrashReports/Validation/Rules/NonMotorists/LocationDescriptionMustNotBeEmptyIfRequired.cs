/*
 * Warns when the chosen non-motorist location requires a description but LocationDescription is
 * null, empty or whitespace. The early returns let a missing Location, or one needing no text,
 * pass silently.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists
{
    public class LocationDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<NonMotorist>
    {
        public LocationDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<NonMotorist> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(NonMotorist target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.Location == null)
            {
                return;
            }

            if (!target.Location.RequiresDescription)
            {
                return;
            }

            // Example: a requiring location with LocationDescription set to a single space counts
            // as blank, so one Warning record is added.
            if (string.IsNullOrWhiteSpace(target.LocationDescription))
            {
                report
                    .AddRecord(ValidationStatus.Warning)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.LocationDescription))
                    .Append($"You must describe the location of {MetadataProvider.GetHumanReadableDescription(target)} at the time of the crash.");
            }
        }
    }
}
