/*
 * Raises an Alert when the junction location is an intersection type while the intersection
 * approach says No. Both properties are targeted so either one can be corrected.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    using System.Collections.Generic;
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;

    public class JunctionLocationCannotBeAnIntersectionIfIntersectionApproachIsNotAnIntersection : ValidationRuleBase<CrashReport>
    {
        public JunctionLocationCannotBeAnIntersectionIfIntersectionApproachIsNotAnIntersection(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            // Either value being unanswered leaves no conflict to report. Those fields are covered
            // by their own required-value rules.
            if (target.JunctionLocation == null || target.IntersectionApproach == null)
            {
                return;
            }

            // The message embeds the junction location's Name, so it reads differently for each
            // intersection-type choice.
            if (target.JunctionLocation.IsIntersection && target.IntersectionApproach.IsNo)
            {
                report.AddRecord(ValidationStatus.Alert)
                    .ForRule(this)
                    .AddTarget(target, nameof(CrashReport.JunctionLocation))
                    .AddTarget(target, nameof(CrashReport.IntersectionApproach))
                    .Append("Relation to Junction cannot be \"" + target.JunctionLocation.Name + "\" if the intersection approach is \"Not an intersection\".");
            }
        }
    }
}
