/*
 * Warns, with a message for the person entering the report, when no primary highway is selected.
 * Only null is checked; whether the highway fits the road classification is judged by the matching
 * rule, which skips a null highway.
 */
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class HighwayMustNotBeEmpty : ValidationRuleBase<CrashReport>
    {
        public HighwayMustNotBeEmpty(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.Highway == null)
            {
                report.AddRecord(ValidationStatus.Warning)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.Highway))
                    .Append("You must select the primary highway number for the location of the crash.");
            }
        }
    }
}
