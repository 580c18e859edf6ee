/*
 * Checks a vehicle's damaged-areas list for null entries. The shared list rule base does the
 * checking and reporting; this class only supplies the list and the property name passed to the
 * base constructor.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles;

/// <summary>
/// The <see cref="Vehicle.DamagedAreas" /> cannot contain null entries.
/// </summary>
public class DamagedAreasCannotContainNull : ListCannotContainNullValidationRuleBase<Vehicle>
{
    /// <inheritdoc />
    public DamagedAreasCannotContainNull(IMetadataProvider<Vehicle> metadataProvider)
        : base(metadataProvider, VehicleProperties.DamagedAreas)
    {
    }

    /// <inheritdoc />
    protected override System.Collections.IList GetValue(Vehicle target)
    {
        // Returns the vehicle's own list without copying it, so the base class inspects the stored
        // entries.
        return target.DamagedAreas;
    }
}
