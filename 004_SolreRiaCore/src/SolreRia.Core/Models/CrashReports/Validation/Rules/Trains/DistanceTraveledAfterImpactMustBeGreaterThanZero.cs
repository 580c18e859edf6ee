/*
 * Checks the distance a train traveled after impact once that distance applies and has a value.
 * Zero and negative distances are reported differently: zero earns a user-facing Warning that
 * points to the N/A box, while a negative number is an Error phrased in code-level names.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
    public class DistanceTraveledAfterImpactMustBeGreaterThanZero : ValidationRuleBase<Train>
    {
        public DistanceTraveledAfterImpactMustBeGreaterThanZero(IMetadataProvider<Train> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Train target, ValidationReport report, IDictionary<string, object> context)
        {
            // Not-applicable or empty distances are left to the sibling rules, so only real
            // numbers reach the checks below.
            if (target.IsDistanceTraveledAfterImpactNotApplicable || !target.DistanceTraveledAfterImpact.HasValue)
            {
                return;
            }

            // Exactly zero is the case a user can reach by typing 0 for a train that did not move.
            // The two-line Warning steers them to N/A instead.
            if (target.DistanceTraveledAfterImpact == 0)
            {
                report.AddRecord(ValidationStatus.Warning)
                    .ForRule(this)
                    .AddTarget(target, nameof(Train.DistanceTraveledAfterImpact))
                    .AppendLine($"{MetadataProvider.GetHumanReadableDescription(target)}'s \"Distance traveled after impact\" must be greater than zero.")
                    .Append($"If {MetadataProvider.GetHumanReadableDescription(target)} did not move, check the N/A box instead.")
                    ;
            }
            else if (target.DistanceTraveledAfterImpact < 0)
            {
                // Negative values such as -5 land here as an Error. Positive values like 12 match
                // neither branch and produce no record.
                report.AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(Train.DistanceTraveledAfterImpact))
                    .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(Train.DistanceTraveledAfterImpact)} must be greater than zero.")
                    ;

            }
        }
    }
}
