/*
 * Warns when the intersecting road name is null, empty or whitespace only, with a message telling
 * the user to name the road or otherwise describe the location. Unlike the not-empty rules here
 * that compare with null, this one uses string.IsNullOrWhiteSpace, so "   " also fails.
 */
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class IntersectingRoadNameMustNotBeEmpty : ValidationRuleBase<CrashReport>
    {
        public IntersectingRoadNameMustNotBeEmpty(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            if (string.IsNullOrWhiteSpace(target.IntersectingRoadName))
            {
                report.AddRecord(ValidationStatus.Warning)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.IntersectingRoadName))
                    .Append("You must enter the name of the intersecting road at or near the location of the crash, or otherwise describe the location.");
            }
        }
    }
}
