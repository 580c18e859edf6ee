/*
 * Copies the driver's full name into OwnerName while IsOwnerNameSameAsDriver is set. The rule runs
 * on changes the base recognises for that flag or for the Driver property. It also runs on an edit
 * to a driver name part, which the ShouldApplyRule override maps back to the owning vehicle.
 */
using ECrash.Core.Models;
using SolreRia.Core.Models.CrashReports;
using ECrash.Core.Models.Document;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules
{
    public class SetOwnerNameIfSameAsDriver : CrashReportChildBusinessRuleBase<Vehicle>
    {
        /// <summary>
        /// The name parts that feed FullName. An edit to any of them re-copies the owner name.
        /// </summary>
        private static readonly string[] DriverProperties = new[]
        {
            nameof(Driver.FirstName),
            nameof(Driver.MiddleName),
            nameof(Driver.LastName),
            nameof(Driver.NameSuffix)
        };

        public SetOwnerNameIfSameAsDriver(IReferenceDataCache referenceDataCache) : base(referenceDataCache, nameof(Vehicle.IsOwnerNameSameAsDriver), nameof(Vehicle.Driver)) { }

        protected override bool ShouldApplyRule(DocumentPropertyChangedEventArgs change, out Vehicle child)
        {
            if (base.ShouldApplyRule(change, out child))
                return true;

            if (change.Source is Driver driver && change.IsForAny(DriverProperties))
            {
                // A Driver's Parent must be its Vehicle, as this cast requires.
                child = (Vehicle)driver.Parent;
                return true;
            }

            return false;
        }

        protected override void ApplyRule(Vehicle model, ReferenceDataFilter _referenceData)
        {
            // The copy uses the driver's FullName, or null when there is no driver. Clearing the
            // flag keeps the last copy.
            if (model.IsOwnerNameSameAsDriver)
                model.OwnerName = model.Driver?.FullName;
        }
    }
}
