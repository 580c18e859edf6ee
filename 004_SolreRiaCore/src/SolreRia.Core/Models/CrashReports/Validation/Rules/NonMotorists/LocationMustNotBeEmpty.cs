/*
 * Adds a Warning when a non-motorist's Location is null. The required-description rule for this
 * property returns early in that case, so this rule is the one that reports it.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists
{
    public class LocationMustNotBeEmpty : ValidationRuleBase<NonMotorist>
    {
        public LocationMustNotBeEmpty(IMetadataProvider<NonMotorist> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(NonMotorist target, ValidationReport report, IDictionary<string, object> context)
        {
            // Any non-null Location passes here. Whether it needs a description is left to the
            // LocationDescription rules.
            if (target.Location == null)
            {
                report
                    .AddRecord(ValidationStatus.Warning)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.Location))
                    .Append($"You must indicate the nonmotorist location for {MetadataProvider.GetHumanReadableDescription(target)}.");
            }
        }
    }
}
