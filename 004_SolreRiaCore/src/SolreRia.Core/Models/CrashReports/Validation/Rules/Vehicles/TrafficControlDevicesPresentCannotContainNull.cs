/*
 * Rejects null entries in the list of traffic control devices present for a vehicle. The shared
 * list rule base does the checking and reporting, and this class names the property and returns
 * the list.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles;

/// <summary>
/// The <see cref="Vehicle.TrafficControlDevicesPresent" /> cannot contain null entries.
/// </summary>
public class TrafficControlDevicesPresentCannotContainNull : ListCannotContainNullValidationRuleBase<Vehicle>
{
    /// <inheritdoc />
    public TrafficControlDevicesPresentCannotContainNull(IMetadataProvider<Vehicle> metadataProvider)
        : base(metadataProvider, VehicleProperties.TrafficControlDevicesPresent)
    {
    }

    /// <inheritdoc />
    protected override System.Collections.IList GetValue(Vehicle target)
    {
        // Returns the list as held on the vehicle, with no filtering, for the base class to
        // inspect.
        return target.TrafficControlDevicesPresent;
    }
}
