/*
 * Sets each vehicle's TrafficSignalStatus from its TrafficControlDevicesPresent list. The rule
 * runs on three paths: once over all vehicles at initialization, for a vehicle when it is
 * attached, and for collection changes that ShouldApplyRule narrows to this one list. An Unknown
 * entry in the list forces Unknown. A list with no signal-type device forces NotApplicable. A
 * signal-type device clears a leftover NotApplicable.
 */
using System.Linq;
using SolreRia.Core.Models.CrashReports;
using ECrash.Core.Models.Document;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules
{
    public class SetTrafficSignalStatusBasedOnTrafficControlDevicesPresent : CrashReportValueCollectionBusinessRuleBase<Vehicle, TrafficControlDeviceTypeList, TrafficControlDeviceType>
    {
        public SetTrafficSignalStatusBasedOnTrafficControlDevicesPresent(IReferenceDataCache referenceDataCache) : base(referenceDataCache) { }

        protected override void OnInitializeCore(CrashReport document, ReferenceDataFilter referenceData)
        {
            base.OnInitializeCore(document, referenceData);

            // Vehicles present before any change is made get a status here rather than waiting for
            // an edit.
            foreach (var vehicle in document.Vehicles)
                ApplyRule(vehicle, vehicle.TrafficControlDevicesPresent, referenceData);
        }

        protected override void OnNodeAttached(CrashReport document, IDocumentNode<CrashReport> node, ReferenceDataFilter referenceData)
        {
            base.OnNodeAttached(document, node, referenceData);

            // A vehicle attached after initialization gets its status at once from its current
            // list.
            if (node is Vehicle v)
                ApplyRule(v, v.TrafficControlDevicesPresent, referenceData);
        }

        protected override bool ShouldApplyRule(Vehicle model, TrafficControlDeviceTypeList collection)
        {
            // The reference comparison ensures that only edits to this particular list, and not to
            // any other collection of the same type on the vehicle, drive the signal status.
            return base.ShouldApplyRule(model, collection) && collection == model.TrafficControlDevicesPresent;
        }

        protected override void ApplyRule(Vehicle model, TrafficControlDeviceTypeList collection, ReferenceDataFilter referenceData)
        {
            // For example, devices {Unknown, signal} give Unknown because that test comes first,
            // and an empty list gives NotApplicable. {signal} with a NotApplicable status gives
            // null, and {signal} with a real status leaves it unchanged.
            bool containsTrafficSignal = collection.Any(x => x.RequiresTrafficSignalStatus);
            bool containsUnknown = collection.Any(x => x.IsUnknown);
            bool signalIsNotApplicable = model.TrafficSignalStatus?.IsNotApplicable == true;

            // Note that we don't want to clear when it's Unknown, because they may really have something other than "N/A".
            if (containsUnknown)
                model.TrafficSignalStatus = referenceData.GetUnknown<TrafficSignalStatus>();
            else if (!containsTrafficSignal)
                model.TrafficSignalStatus = referenceData.GetNotApplicable<TrafficSignalStatus>();
            else if (containsTrafficSignal && signalIsNotApplicable) // Only if it was previously set to N/A erroneously.
                model.TrafficSignalStatus = null;
        }
    }
}
