/*
 * Applies the shared mutual-exclusion rule to a vehicle's special sizings. The base class reads
 * the list through GetList and the property name through FieldName, then does the checking and
 * reporting itself.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles;

/// <summary>
/// The vehicle's special sizings must not violate mutual exclusion.
/// </summary>
public class VehicleSpecialSizingsMustNotViolateMutualExclusion : MutualExclusionValidationRuleBase<Vehicle, VehicleSpecialSizing>
{
    /// <inheritdoc />
    public VehicleSpecialSizingsMustNotViolateMutualExclusion(IMetadataProvider<Vehicle> metadataProvider)
        : base(metadataProvider)
    {
    }

    /// <inheritdoc />
    protected override string FieldName => VehicleProperties.VehicleSpecialSizings;

    /// <inheritdoc />
    protected override IList<VehicleSpecialSizing> GetList(Vehicle target)
    {
        // Returns the stored list directly, so the base class checks exactly the entries held on
        // the vehicle.
        return target.VehicleSpecialSizings;
    }
}
