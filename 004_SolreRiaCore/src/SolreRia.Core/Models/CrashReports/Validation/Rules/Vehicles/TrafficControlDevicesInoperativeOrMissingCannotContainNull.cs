/*
 * Applies the shared no-null-entries rule to the list of traffic control devices recorded as
 * inoperative or missing. The base class does all checking and reporting. This class supplies only
 * the matching property name and the list accessor.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles;

/// <summary>
/// The <see cref="Vehicle.TrafficControlDevicesInoperativeOrMissing" /> cannot contain null entries.
/// </summary>
public class TrafficControlDevicesInoperativeOrMissingCannotContainNull : ListCannotContainNullValidationRuleBase<Vehicle>
{
    /// <inheritdoc />
    public TrafficControlDevicesInoperativeOrMissingCannotContainNull(IMetadataProvider<Vehicle> metadataProvider)
        : base(metadataProvider, VehicleProperties.TrafficControlDevicesInoperativeOrMissing)
    {
    }

    /// <inheritdoc />
    protected override System.Collections.IList GetValue(Vehicle target)
    {
        // Returns the vehicle's stored list; whatever this returns is what the base class scans
        // for null entries.
        return target.TrafficControlDevicesInoperativeOrMissing;
    }
}
