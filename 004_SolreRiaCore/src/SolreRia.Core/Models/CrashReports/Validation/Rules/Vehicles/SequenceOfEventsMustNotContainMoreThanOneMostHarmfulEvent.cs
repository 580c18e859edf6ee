/*
 * Reports an error when more than one item in a vehicle's sequence of events is flagged as most
 * harmful.
 */
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class SequenceOfEventsMustNotContainMoreThanOneMostHarmfulEvent : ValidationRuleBase<Vehicle>
    {
        public SequenceOfEventsMustNotContainMoreThanOneMostHarmfulEvent(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // Count scans the whole list, and zero or one flagged item passes. A missing flag is
            // handled by SequenceOfEventsMustContainOneMostHarmfulEvent instead. Example: flags of
            // true, false, true give a count of 2 and an error.
            if (target.SequenceOfEvents.Count(x => x.IsMostHarmfulEvent) > 1)
            {
                // Each flagged item is attached as a target, and the message uses the code
                // description rather than the human-readable one.
                report.AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.SequenceOfEvents))
                    .AddTargets(target.SequenceOfEvents.Where(x => x.IsMostHarmfulEvent), nameof(SequenceOfEventsItem.IsMostHarmfulEvent))
                    .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.SequenceOfEvents)} must not contain more than one item with {nameof(SequenceOfEventsItem.IsMostHarmfulEvent)} set to true.");
            }
        }
    }
}
