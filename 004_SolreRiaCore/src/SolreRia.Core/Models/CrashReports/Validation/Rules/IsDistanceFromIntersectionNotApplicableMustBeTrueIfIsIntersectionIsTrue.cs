/*
 * Enforces that an intersection crash marks distance-from-intersection as not applicable. It adds
 * a BusinessRuleViolation when IsIntersection is true but the flag is false.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    using System.Collections.Generic;
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;

    public class IsDistanceFromIntersectionNotApplicableMustBeTrueIfIsIntersectionIsTrue : ValidationRuleBase<CrashReport>
    {
        public IsDistanceFromIntersectionNotApplicableMustBeTrueIfIsIntersectionIsTrue(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.IsIntersection)
            {
                // Non-intersection crashes pass here whatever the flag holds. Their case is
                // covered by the rule that alerts when the flag is true on public roads.
                if (target.IsDistanceFromIntersectionNotApplicable == false)
                {
                    report.AddRecord(ValidationStatus.BusinessRuleViolation)
                        .ForRule(this)
                        .AddTarget(target, nameof(CrashReport.IsDistanceFromIntersectionNotApplicable))
                        .Append("IsDistanceFromIntersectionNotApplicable must be true when IsIntersection is true.");
                }
            }
        }
    }
}
