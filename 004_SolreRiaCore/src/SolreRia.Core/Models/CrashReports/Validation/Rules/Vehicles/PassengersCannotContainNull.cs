/*
 * Applies the shared no-null-entries rule to a vehicle's passengers. The base class receives the
 * passenger property name in its constructor and reads the list through GetValue.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles;

/// <summary>
/// The <see cref="Vehicle.Passengers" /> cannot contain null entries.
/// </summary>
public class PassengersCannotContainNull : ListCannotContainNullValidationRuleBase<Vehicle>
{
    /// <inheritdoc />
    public PassengersCannotContainNull(IMetadataProvider<Vehicle> metadataProvider)
        : base(metadataProvider, VehicleProperties.Passengers)
    {
    }

    /// <inheritdoc />
    protected override System.Collections.IList GetValue(Vehicle target)
    {
        // Returns the passengers list as stored on the vehicle; the null-entry test itself lives
        // in the base class.
        return target.Passengers;
    }
}
