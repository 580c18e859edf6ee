/*
 * Copies the driver's address onto the vehicle's owner-address fields while
 * IsOwnerAddressSameAsDriver is set. The rule runs on changes the base recognises for that flag or
 * for the Driver property. It also runs on an edit to any driver address field, which the
 * ShouldApplyRule override maps back to the owning vehicle.
 */
using ECrash.Core.Models;
using SolreRia.Core.Models.CrashReports;
using ECrash.Core.Models.Document;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules
{
    public class SetOwnerAddressIfSameAsDriver : CrashReportChildBusinessRuleBase<Vehicle>
    {
        /// <summary>
        /// Driver properties whose change triggers a fresh copy. Any address field copied in
        /// ApplyRule but missing here would not be re-copied when the driver edits it.
        /// </summary>
        private static readonly string[] DriverProperties = new[]
        {
            nameof(Driver.AddressStreet),
            nameof(Driver.AddressCity),
            nameof(Driver.AddressState),
            nameof(Driver.AddressStateDescription),
            nameof(Driver.AddressPostalCode)
        };

        public SetOwnerAddressIfSameAsDriver(IReferenceDataCache referenceDataCache) : base(referenceDataCache, nameof(Vehicle.IsOwnerAddressSameAsDriver), nameof(Vehicle.Driver)) { }

        protected override bool ShouldApplyRule(DocumentPropertyChangedEventArgs change, out Vehicle child)
        {
            if (base.ShouldApplyRule(change, out child))
                return true;

            // When the base check fails, the change is tested as a driver-side edit instead.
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
            // Clearing the flag keeps the values already copied. With no driver, each owner field
            // becomes null.
            if (model.IsOwnerAddressSameAsDriver)
            {
                model.OwnerAddressStreet = model.Driver?.AddressStreet;
                model.OwnerAddressCity = model.Driver?.AddressCity;
                model.OwnerAddressState = model.Driver?.AddressState;
                model.OwnerAddressStateDescription = model.Driver?.AddressStateDescription;
                model.OwnerAddressPostalCode = model.Driver?.AddressPostalCode;
            }
        }
    }
}
