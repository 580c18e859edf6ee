/*
 * Adds a record when a crash report has no WorkZoneRelation at all. Both WorkZoneRelationMustBeYes
 * rules skip a null relation and leave that case to this rule.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class WorkZoneRelationMustNotBeEmpty : ValidationRuleBase<CrashReport>
    {
        public WorkZoneRelationMustNotBeEmpty(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.WorkZoneRelation is null)
            {
                // AddRecord is called with no status, so the record gets whatever default
                // ValidationReport applies. The conditional rules pass Error explicitly.
                report.AddRecord()
                      .ForRule(this)
                      .AddTarget(target, nameof(target.WorkZoneRelation))
                      .Append("You must indicate whether the crash was related to a work zone.");
            }
        }
    }
}
