/*
 * Warns when a vehicle's sequence of events has no items, and ties the record to the list and its
 * Count.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class SequenceOfEventsMustNotBeEmpty : ValidationRuleBase<Vehicle>
    {
        public SequenceOfEventsMustNotBeEmpty(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // Only the count is checked. A list whose items have null events passes here, and the
            // harmful-event rules deal with those items.
            if (target.SequenceOfEvents.Count == 0)
            {
                report.AddRecord(ValidationStatus.Warning)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.SequenceOfEvents))
                    .AddTarget(target.SequenceOfEvents, nameof(target.SequenceOfEvents.Count))
                    .Append($"You must enter at least one event in the sequence of events for {MetadataProvider.GetHumanReadableDescription(target)}.");
            }
        }
    }
}
