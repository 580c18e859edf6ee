/*
 * Mirrors the inoperative-or-missing rule for the present-devices list, nulling
 * TrafficControlDevicesPresentDescription when no selected device type requires a description.
 * ShouldApplyRule compares the collection with TrafficControlDevicesPresent, so the other list of
 * the same type on the vehicle never clears this field.
 */
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;
using System.Linq;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules
{
    /// <summary>
    /// The <see cref="Vehicle.TrafficControlDevicesPresentDescription"/> should be null if the
    /// <see cref="Vehicle.TrafficControlDevicesPresent"/> collection does not contain an item that
    /// requires a description.
    /// </summary>
    public class ClearTrafficControlDevicesPresentDescriptionIfNotRequired : CrashReportValueCollectionBusinessRuleBase<
        Vehicle,
        TrafficControlDeviceTypeList,
        TrafficControlDeviceType>
    {
        /// <inheritdoc cref="CrashReportValueCollectionBusinessRuleBase{TModel, TCollection, TItem}.CrashReportValueCollectionBusinessRuleBase(IReferenceDataCache)" />
        public ClearTrafficControlDevicesPresentDescriptionIfNotRequired(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache)
        {
        }

        /// <inheritdoc />
        protected override bool ShouldApplyRule(Vehicle model, TrafficControlDeviceTypeList collection) =>
            base.ShouldApplyRule(model, collection) && collection == model.TrafficControlDevicesPresent;

        /// <inheritdoc />
        protected override void ApplyRule(Vehicle model, TrafficControlDeviceTypeList collection, ReferenceDataFilter referenceData)
        {
            // An empty list has no item that requires a description, so it clears the description
            // as well.
            if (!collection.Any(x => x.RequiresDescription))
            {
                model.TrafficControlDevicesPresentDescription = null;
            }
        }
    }
}
