/*
 * Adds a Blocking record when an occupant's parent vehicle has a motorcycle body type but the
 * occupant's restraint system type is not a motorcycle type. Hit-and-run vehicles are skipped.
 * Subclasses choose the occupant type, and a vehicle metadata provider names the vehicle in the
 * message.
 */
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Occupants;

using ECrash.Core.Models.Validation;

/// <summary>
/// Validation rule that checks that a motorcycle has a restraint system of a type of motorcycle.
/// </summary>
public abstract class RestraintSystemTypeMustBeMotorcycleCompatibleIfVehicleBodyTypeIsMotorcycleBase<T> :
    ValidationRuleBase<T>
    where T : Occupant
{
    /// <summary>
    /// Lets the message name the parent vehicle's code description, which the occupant's provider
    /// cannot supply.
    /// </summary>
    protected readonly IMetadataProvider<Vehicle> VehicleMetadataProvider;

    protected RestraintSystemTypeMustBeMotorcycleCompatibleIfVehicleBodyTypeIsMotorcycleBase(
        IMetadataProvider<T> metadataProvider,
        IMetadataProvider<Vehicle> vehicleMetadataProvider)
        : base(metadataProvider)
    {
        VehicleMetadataProvider = vehicleMetadataProvider;
    }

    protected override void ValidateCore(T target, ValidationReport report, IDictionary<string, object?> context)
    {
        var parentVehicle = target.GetParentVehicle();

        // A missing HitAndRun value is treated like Yes through ?? true. The check therefore runs
        // only when HitAndRun is set and is not Yes, and when both types are present.
        if (target.RestraintSystemType == null || parentVehicle?.BodyType == null ||
            (parentVehicle.HitAndRun?.IsYes ?? true))
        {
            return;
        }

        // Only motorcycle vehicles are constrained. A non-motorcycle vehicle accepts any restraint
        // type, including motorcycle ones.
        if (parentVehicle.BodyType.IsMotorcycle && !target.RestraintSystemType.IsMotorcycle)
        {
            report.AddRecord(ValidationStatus.Blocking)
                .ForRule(this)
                .AddTarget(target, nameof(target.RestraintSystemType))
                .Append($"{MetadataProvider.GetCodeDescription(target)} needs a motorcycle {nameof(target.RestraintSystemType)} if {VehicleMetadataProvider.GetCodeDescription(parentVehicle)} has a motorcycle {nameof(Vehicle.BodyType)}.");
        }
    }
}
