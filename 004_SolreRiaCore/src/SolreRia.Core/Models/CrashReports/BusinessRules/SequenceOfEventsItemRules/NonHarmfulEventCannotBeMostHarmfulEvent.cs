/*
 * Stops a sequence-of-events item from staying marked as most harmful when its Event is missing or
 * not harmful. The check runs on one item when that item's Event or flag changes. It runs over
 * whole lists when a SequenceOfEvents or the VehicleList changes.
 */
using ECrash.Core.Models;
using ECrash.Core.Models.Document;
using ECrash.Core.Models.Document.BusinessRules;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.SequenceOfEventsItemRules
{
    public class NonHarmfulEventCannotBeMostHarmfulEvent : DocumentBusinessRuleBase<CrashReport>
    {
        public NonHarmfulEventCannotBeMostHarmfulEvent(IReferenceDataCache referenceDataCache) : base(referenceDataCache)
        {
        }
        /// <summary>
        /// Both properties matter: choosing a non-harmful event unmarks an item that was already
        /// flagged, and flagging an item whose event is not harmful is undone right away.
        /// </summary>
        protected override void OnPropertyChangeCore(CrashReport document, ReferenceDataFilter referenceData, DocumentPropertyChangedEventArgs change)
        {
            if (change.Source is SequenceOfEventsItem sequenceOfEventsItem)
            {
                if (change.IsFor("Event") || change.IsFor("IsMostHarmfulEvent"))
                {
                    ApplyRule(sequenceOfEventsItem);
                }
            }
        }
        /// <summary>
        /// A change to one sequence list rechecks every item in that list and then returns.
        /// </summary>
        protected override void OnCollectionChangeCore(CrashReport document, ReferenceDataFilter referenceData, DocumentCollectionChangedEventArgs change)
        {
            if (change.Source is SequenceOfEvents sequenceOfEvents)
            {
                ApplyRule(sequenceOfEvents);
                return;
            }
            // A change to the vehicle list rechecks every vehicle's sequence, which covers items
            // that came in with an added vehicle.
            if (change.Source is VehicleList vehicleList)
            {
                foreach (Vehicle vehicle in vehicleList)
                {
                    ApplyRule(vehicle.SequenceOfEvents);
                }
            }
        }
        private static void ApplyRule(SequenceOfEvents sequenceOfEvents)
        {
            foreach (SequenceOfEventsItem item in sequenceOfEvents)
            {
                ApplyRule(item);
            }
        }
        /// <summary>
        /// Only an item flagged true is changed. A null flag or a false flag is left as it is, and
        /// a null Event is treated as not harmful.
        /// </summary>
        private static void ApplyRule(SequenceOfEventsItem item)
        {
            if (item.IsMostHarmfulEvent == true)
            {
                if (item.Event == null || !item.Event.IsHarmful)
                {
                    item.IsMostHarmfulEvent = false;
                }
            }
        }
    }
}
