using System.ComponentModel.DataAnnotations;

namespace SolreRia.Core.Models.CrashReports;

/// <summary>
/// An occupant of a vehicle (its driver or a passenger): seating position, air bags, restraint, ejection and extrication.
/// </summary>
public abstract class Occupant : Person
{
    private SeatingPosition? _seatingPosition;
    private string? _airBagDeploymentsDescription;
    private RestraintSystemType? _restraintSystemType;
    private string? _restraintSystemTypeDescription;
    private ImproperRestraintSystemUsage? _improperRestraintSystemUsage;
    private Ejection? _ejection;
    private Extrication? _extrication;

    protected Occupant()
    {
        AirBagDeployments = AttachChild(new AirBagDeploymentList());
    }

    public SeatingPosition? SeatingPosition
    {
        get => _seatingPosition;
        set => SetProperty(ref _seatingPosition, value);
    }

    public AirBagDeploymentList AirBagDeployments { get; }

    /// <summary>
    /// Describes the <see cref="AirBagDeployments"/> that require a description.
    /// </summary>
    [MaxLength(255)]
    public string? AirBagDeploymentsDescription
    {
        get => _airBagDeploymentsDescription;
        set => SetProperty(ref _airBagDeploymentsDescription, value);
    }

    public RestraintSystemType? RestraintSystemType
    {
        get => _restraintSystemType;
        set => SetProperty(ref _restraintSystemType, value);
    }

    [MaxLength(255)]
    public string? RestraintSystemTypeDescription
    {
        get => _restraintSystemTypeDescription;
        set => SetProperty(ref _restraintSystemTypeDescription, value);
    }

    public ImproperRestraintSystemUsage? ImproperRestraintSystemUsage
    {
        get => _improperRestraintSystemUsage;
        set => SetProperty(ref _improperRestraintSystemUsage, value);
    }

    public Ejection? Ejection
    {
        get => _ejection;
        set => SetProperty(ref _ejection, value);
    }

    public Extrication? Extrication
    {
        get => _extrication;
        set => SetProperty(ref _extrication, value);
    }

    /// <summary>
    /// The vehicle this occupant is in; null while the occupant is not in a vehicle.
    /// </summary>
    public Vehicle? GetParentVehicle()
    {
        return TryGetParent<Vehicle>(out var vehicle) ? vehicle : null;
    }
}
