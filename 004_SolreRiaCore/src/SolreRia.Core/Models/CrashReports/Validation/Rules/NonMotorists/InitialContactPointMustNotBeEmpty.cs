/*
 * Adds one Warning record, attached to InitialContactPoint, when a non-motorist has no initial
 * contact point. Any non-null value passes without further checks.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists
{
    public class InitialContactPointMustNotBeEmpty : ValidationRuleBase<NonMotorist>
    {
        public InitialContactPointMustNotBeEmpty(IMetadataProvider<NonMotorist> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(NonMotorist target, ValidationReport report, IDictionary<string, object> context)
        {
            // Only null is tested, so whatever value is set is accepted here. The message names
            // the target via GetHumanReadableDescription.
            if (target.InitialContactPoint == null)
            {
                report
                    .AddRecord(ValidationStatus.Warning)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.InitialContactPoint))
                    .Append($"You must indicate the initial contact point for {MetadataProvider.GetHumanReadableDescription(target)}.");
            }
        }
    }
}
