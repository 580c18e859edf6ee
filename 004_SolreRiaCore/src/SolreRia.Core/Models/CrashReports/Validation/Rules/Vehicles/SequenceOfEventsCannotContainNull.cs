/*
 * Guards a vehicle's sequence of events against null entries by passing the list to the shared
 * list rule base. The base class receives the property name at construction and the list from
 * GetValue.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles;

/// <summary>
/// The <see cref="Vehicle.SequenceOfEvents" /> cannot contain null entries.
/// </summary>
public class SequenceOfEventsCannotContainNull : ListCannotContainNullValidationRuleBase<Vehicle>
{
    /// <inheritdoc />
    public SequenceOfEventsCannotContainNull(IMetadataProvider<Vehicle> metadataProvider)
        : base(metadataProvider, VehicleProperties.SequenceOfEvents)
    {
    }

    /// <inheritdoc />
    protected override System.Collections.IList GetValue(Vehicle target)
    {
        // Returns the stored list for the base check. Rules that inspect events also skip items
        // whose Event is null, which is a separate check from a null list entry.
        return target.SequenceOfEvents;
    }
}
