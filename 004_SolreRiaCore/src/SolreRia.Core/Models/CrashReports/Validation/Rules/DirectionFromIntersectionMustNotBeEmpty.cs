/*
 * Raises a Warning when no direction from the intersection has been selected.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class DirectionFromIntersectionMustNotBeEmpty : ValidationRuleBase<CrashReport>
    {
        public DirectionFromIntersectionMustNotBeEmpty(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.DirectionFromIntersection == null)
            {
                report.AddRecord(ValidationStatus.Warning)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.DirectionFromIntersection))
                    .Append("You must enter the direction from the intersection to the crash.");
            }
        }
    }
}
