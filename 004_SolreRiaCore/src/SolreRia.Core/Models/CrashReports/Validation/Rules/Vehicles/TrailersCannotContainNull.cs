/*
 * Checks a vehicle's trailers list for null entries. The shared list rule base does the checking
 * and reporting; this class passes the property name to the base constructor and exposes the list.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles;

/// <summary>
/// The <see cref="Vehicle.Trailers" /> cannot contain null entries.
/// </summary>
public class TrailersCannotContainNull : ListCannotContainNullValidationRuleBase<Vehicle>
{
    /// <inheritdoc />
    public TrailersCannotContainNull(IMetadataProvider<Vehicle> metadataProvider)
        : base(metadataProvider, VehicleProperties.Trailers)
    {
    }

    /// <inheritdoc />
    protected override System.Collections.IList GetValue(Vehicle target)
    {
        // Returns the trailers list unchanged; the null-entry scan runs in the base class.
        return target.Trailers;
    }
}
