/*
 * Lets the sequence-of-events item rules run as part of vehicle validation. The injected item
 * rules go to the base class, and GetChildrenFromParent supplies the vehicle's SequenceOfEvents
 * list as the children those rules are applied to.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.Validation.Rules.SequenceOfEventsItems;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class RunSequenceOfEventsRules : ChildCompositeValidationRuleBase<Vehicle, SequenceOfEventsItem>
    {
        public RunSequenceOfEventsRules(IEnumerable<IValidationRule<SequenceOfEventsItem>> childRules) : base(childRules)
        {
        }

        protected override IEnumerable<SequenceOfEventsItem> GetChildrenFromParent(Vehicle parent)
        {
            return parent.SequenceOfEvents;
        }
    }
}
