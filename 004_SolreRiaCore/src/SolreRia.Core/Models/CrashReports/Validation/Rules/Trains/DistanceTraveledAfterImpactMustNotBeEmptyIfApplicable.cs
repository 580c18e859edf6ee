/*
 * Requires a distance traveled after impact unless the distance is marked not applicable. A
 * missing value with N/A unset is reported as a Failure.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
    public class DistanceTraveledAfterImpactMustNotBeEmptyIfApplicable : ValidationRuleBase<Train>
    {
        public DistanceTraveledAfterImpactMustNotBeEmptyIfApplicable(IMetadataProvider<Train> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Train target, ValidationReport report, IDictionary<string, object> context)
        {
            // The N/A flag excuses the field completely; the rule that demands null in that case
            // is separate.
            if (target.IsDistanceTraveledAfterImpactNotApplicable)
            {
                return;
            }

            // Only an absent value fails here. Zero or negative numbers are judged by the
            // greater-than-zero rule.
            if (!target.DistanceTraveledAfterImpact.HasValue)
            {
                report.AddRecord(ValidationStatus.Failure)
                    .ForRule(this)
                    .AddTarget(target, nameof(Train.DistanceTraveledAfterImpact))
                    .Append($"You must enter the distance {MetadataProvider.GetHumanReadableDescription(target)} traveled after impact or select Not Applicable.")
                    ;
            }
        }
    }
}
