/*
 * Warns when no intersection approach is selected. The intersection geometry and traffic control
 * rules return early on a null approach, so this rule is what reports it missing; "No" is a set
 * value and passes here.
 */
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class IntersectionApproachMustNotBeEmpty : ValidationRuleBase<CrashReport>
    {
        public IntersectionApproachMustNotBeEmpty(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.IntersectionApproach == null)
            {
                report.AddRecord(ValidationStatus.Warning)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.IntersectionApproach))
                    .Append("You must enter the number of approaches to the intersection in which the crash occurred, if any.");
            }
        }
    }
}
