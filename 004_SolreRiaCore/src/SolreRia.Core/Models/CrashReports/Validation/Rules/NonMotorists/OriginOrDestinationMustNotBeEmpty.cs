/*
 * Adds a Warning, rather than an Error, when a non-motorist's OriginOrDestination is null,
 * attaching the record to that property. Any selected value passes, and the message names the
 * person via GetHumanReadableDescription.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists
{
    public class OriginOrDestinationMustNotBeEmpty : ValidationRuleBase<NonMotorist>
    {
        public OriginOrDestinationMustNotBeEmpty(IMetadataProvider<NonMotorist> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(NonMotorist target, ValidationReport report, IDictionary<string, object> context)
        {
            // Null is the sole failing case. Unlike Location, no RequiresDescription follow-up is
            // checked for this value.
            if (target.OriginOrDestination == null)
            {
                report
                    .AddRecord(ValidationStatus.Warning)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.OriginOrDestination))
                    .Append($"You must select the origin/destination of {MetadataProvider.GetHumanReadableDescription(target)}.");
            }
        }
    }
}
