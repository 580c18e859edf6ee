/*
 * Reports an Error when a crash report lists a work-zone roadway circumstance but its
 * WorkZoneRelation is not Yes. A missing relation is skipped here, because
 * WorkZoneRelationMustNotBeEmpty reports that case.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class WorkZoneRelationMustBeYesIfRoadwayEnvironmentalContributingCircumstancesIncludesWorkZone
        : ValidationRuleBase<CrashReport>
    {
        public WorkZoneRelationMustBeYesIfRoadwayEnvironmentalContributingCircumstancesIncludesWorkZone(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            // An empty list cannot hold a work-zone circumstance, so returning early gives the
            // same outcome as the Any check below.
            if (target.RoadwayEnvironmentalContributingCircumstances.Count == 0)
                return; // Short-circuit

            // Without this guard, IsYes below would be read through a null reference and throw.
            if (target.WorkZoneRelation is null)
                return; // Short-circuit

            // For example, one work-zone circumstance with relation No gives a single Error that
            // names both properties. The same list with relation Yes adds nothing.
            if (target.RoadwayEnvironmentalContributingCircumstances.Any(circumstance => circumstance.IsWorkZone)
                && !target.WorkZoneRelation.IsYes)
            {
                report.AddRecord(ValidationStatus.Error)
                      .ForRule(this)
                      .AddTarget(target, nameof(target.RoadwayEnvironmentalContributingCircumstances))
                      .AddTarget(target, nameof(target.WorkZoneRelation))
                      .Append("Work zone relation must be \"Yes\" if roadway environmental contributing circumstances includes a work zone.");
            }
        }
    }
}
