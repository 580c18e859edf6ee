using System.Linq;
using ECrash.Core.Models;
using ECrash.Core.Models.Document;
using ECrash.Core.Models.Document.BusinessRules;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.SequenceOfEventsItemRules
{
    /// <summary>
    /// Keeps at most one item marked as most harmful within each sequence of events. Each vehicle
    /// has its own sequence.
    /// </summary>
    public class EnforceOnlyOneMostHarmfulEvent : DocumentBusinessRuleBase<CrashReport>
    {
        public EnforceOnlyOneMostHarmfulEvent(IReferenceDataCache referenceDataCache) : base(referenceDataCache)
        {
        }
        protected override void OnPropertyChangeCore(CrashReport document, ReferenceDataFilter referenceData, DocumentPropertyChangedEventArgs change)
        {
            // track when the "most harmful event" checkbox is checked
            if (change.Source is SequenceOfEventsItem item)
            {
                if (change.IsFor("IsMostHarmfulEvent"))
                {
                    // Only checking the flag does work here. Unchecking, including the unchecking
                    // done in ApplyRule, leaves the other items alone.
                    if (item.IsMostHarmfulEvent == true)
                    {
                        // Assumes the item's parent is a SequenceOfEvents; any other parent makes
                        // this cast throw.
                        var sequenceOfEvents = (SequenceOfEvents)item.Parent;
                        // uncheck all other "most harmful event" items that were checked
                        ApplyRule(sequenceOfEvents, item);
                    }
                }
            }
        }
        protected override void OnCollectionChangeCore(CrashReport document, ReferenceDataFilter referenceData, DocumentCollectionChangedEventArgs change)
        {
            // On a collection change, the first checked item in list order is kept. If none is
            // checked, nothing changes.
            if (change.Source is SequenceOfEvents sequenceOfEvents)
            {
                // apply the rule to trim the list of selected events for this vehicle
                ApplyRule(sequenceOfEvents, sequenceOfEvents.FirstOrDefault(x => x.IsMostHarmfulEvent == true));
                return;
            }
            // if the collection changed happens on the vehicle list, then apply the rule to each vehicle list event
            if (change.Source is VehicleList vehicleList)
            {
                foreach (var vehicle in vehicleList)
                {
                    // Each vehicle's sequence is trimmed on its own, keeping that sequence's first
                    // checked item.
                    ApplyRule(vehicle.SequenceOfEvents, vehicle.SequenceOfEvents.FirstOrDefault(x => x.IsMostHarmfulEvent == true));
                }
            }
        }
        private void ApplyRule(SequenceOfEvents sequenceOfEvents, SequenceOfEventsItem mostHarmfulEvent)
        {
            foreach (SequenceOfEventsItem otherItem in sequenceOfEvents)
            {
                if (otherItem.IsMostHarmfulEvent == true)
                {
                    // uncheck the other items in the list. This should only happen if a new item is checked or the current selected item is removed from the list
                    if (!ReferenceEquals(otherItem, mostHarmfulEvent))
                    {
                        // A null mostHarmfulEvent matches no item, so every checked item would
                        // then be unchecked.
                        otherItem.IsMostHarmfulEvent = false;
                    }
                }
            }
        }
    }
}
