/*
 * Reports an Error when any vehicle's sequence of events includes work zone equipment while the
 * report's WorkZoneRelation is set but is not Yes.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class WorkZoneRelationMustBeYesIfSequenceOfEventsInvolvesWorkZoneEquipment
        : ValidationRuleBase<CrashReport>
    {
        public WorkZoneRelationMustBeYesIfSequenceOfEventsInvolvesWorkZoneEquipment(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.Vehicles.Count == 0)
                return; // Short-circuit

            // A null relation is left to WorkZoneRelationMustNotBeEmpty, and Yes already satisfies
            // the rule, so only the other answers reach the event scan.
            if (target.WorkZoneRelation is null || target.WorkZoneRelation.IsYes)
                return; // Short-circuit

            // An event entry with a null Event counts as not being equipment, because of ?? false.
            // For example, with two vehicles where only the second has one such event and the
            // relation is No, one Error is added, targeting WorkZoneRelation alone.
            if (target.Vehicles.Any(v => v.SequenceOfEvents.Any(e => e.Event?.IsWorkZoneEquipment ?? false)))
            {
                report.AddRecord(ValidationStatus.Error)
                      .ForRule(this)
                      .AddTarget(target, nameof(target.WorkZoneRelation))
                      .Append("Work Zone Relation must be \"Yes\" if any vehicle's sequence of events involves work zone equipment.");
            }
        }
    }
}
