/*
 * Reports an Error when a train has a distance traveled after impact while that distance is marked
 * not applicable. The two states are meant to exclude each other.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
    public class DistanceTraveledAfterImpactMustBeNullIfNotApplicable : ValidationRuleBase<Train>
    {
        public DistanceTraveledAfterImpactMustBeNullIfNotApplicable(IMetadataProvider<Train> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Train target, ValidationReport report, IDictionary<string, object> context)
        {
            // Both must be true: a value with the flag off, or the flag on with no value, passes.
            // For example, 0 with N/A set is still reported, because HasValue is true for zero.
            if (target.DistanceTraveledAfterImpact.HasValue && target.IsDistanceTraveledAfterImpactNotApplicable)
            {
                report.AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(Train.DistanceTraveledAfterImpact))
                    .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(Train.DistanceTraveledAfterImpact)} must be null if {nameof(Train.IsDistanceTraveledAfterImpactNotApplicable)} is true.");
            }
        }
    }
}
