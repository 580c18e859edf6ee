/*
 * Models a vehicle's driver as an Occupant node that also carries license, endorsement,
 * restriction, action, avoidance, stability, vision and condition details. The field-backed
 * setters go through SetProperty, and the constructor creates one ConditionInfo and four child
 * lists and attaches each with AttachChild. The driver's Number is taken from the parent vehicle
 * when it is read, and FullName is built from the inherited name parts.
 * CrashReport.EnumeratePersons yields each vehicle's Driver, when present, among the report's
 * persons.
 */
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace SolreRia.Core.Models.CrashReports;

/// <summary>
/// The driver of a vehicle: license, actions, distraction and condition, citations.
/// </summary>
public class Driver : Occupant, IHasConditionInfo
{
    /// <summary>
    /// This field is not readonly. It starts as the instance the constructor attaches and can later
    /// be replaced through the ConditionInfo setter.
    /// </summary>
    private ConditionInfo _conditionInfo;
    private DriverLicenseStatus? _driverLicenseStatus;
    private string? _driverLicenseNumber;
    private State? _driverLicenseState;
    private string? _driverLicenseStateDescription;
    private DriverLicenseClass? _driverLicenseClass;
    private DriverLicenseType? _driverLicenseType;
    private CommercialDriverLicenseStatus? _commercialDriverLicenseStatus;
    private string? _commercialDriverLicenseStatusDescription;
    private string? _driverLicenseEndorsementsDescription;
    private EndorsementCompliance? _endorsementCompliance;
    private string? _driverLicenseRestrictionsDescription;
    private AlcoholInterlockPresence? _alcoholInterlockPresence;
    private SpeedingRelation? _speedingRelation;
    private string? _driverActionsDescription;
    private DriverAvoidanceManeuver? _avoidanceManeuver;
    private string? _avoidanceManeuverDescription;
    private PreCollisionStability? _preCollisionStability;
    private string? _preCollisionStabilityDescription;
    private VisionObscurement? _visionObscurement;
    private string? _visionObscurementDescription;

    /// <summary>
    /// The condition info and the four lists exist from construction on, so the ConditionInfo
    /// getter and the list getters start out non-null. The lists are get-only and cannot be swapped
    /// out afterwards.
    /// </summary>
    public Driver()
    {
        // AttachChild returns the object it was given, which is what lets the field be set in the
        // same statement.
        _conditionInfo = AttachChild(new ConditionInfo());
        DriverLicenseEndorsements = AttachChild(new DriverLicenseEndorsementList());
        DriverLicenseRestrictions = AttachChild(new DriverLicenseRestrictionList());
        DriverActions = AttachChild(new DriverActionList());
        Citations = AttachChild(new CitationList());
    }

    /// <summary>
    /// The number of the driver's vehicle in the report.
    /// </summary>
    [JsonIgnore]
    public int? Number => GetParentVehicle()?.Number;

    /// <summary>
    /// The driver's first, middle and last names and name suffix, those present, separated by spaces; null when none is present.
    /// </summary>
    [JsonIgnore]
    public string? FullName
    {
        get
        {
            // Null, empty and whitespace-only parts are dropped, and the parts that remain are
            // trimmed before they are joined.
            var parts = new[] { FirstName, MiddleName, LastName, NameSuffix }
                .Where(part => !string.IsNullOrWhiteSpace(part))
                .Select(part => part!.Trim())
                .ToArray();

            // For example, first " X ", middle "  ", last "Y" and a null suffix give "X Y". If all
            // four parts are blank, the result is null rather than an empty string.
            return parts.Length == 0 ? null : string.Join(" ", parts);
        }
    }

    public ConditionInfo ConditionInfo
    {
        get => _conditionInfo;
        // The constructor's first instance was attached with AttachChild. A value set here is
        // stored through SetProperty, and the setter makes no AttachChild call of its own.
        set => SetProperty(ref _conditionInfo, value);
    }

    public DriverLicenseStatus? DriverLicenseStatus
    {
        get => _driverLicenseStatus;
        set => SetProperty(ref _driverLicenseStatus, value);
    }

    [MaxLength(50)]
    public string? DriverLicenseNumber
    {
        get => _driverLicenseNumber;
        set => SetProperty(ref _driverLicenseNumber, value);
    }

    /// <summary>
    /// DriverLicenseState and DriverLicenseStateDescription are stored independently, and setting
    /// one does not clear the other.
    /// </summary>
    public State? DriverLicenseState
    {
        get => _driverLicenseState;
        set => SetProperty(ref _driverLicenseState, value);
    }

    [MaxLength(255)]
    public string? DriverLicenseStateDescription
    {
        get => _driverLicenseStateDescription;
        set => SetProperty(ref _driverLicenseStateDescription, value);
    }

    public DriverLicenseClass? DriverLicenseClass
    {
        get => _driverLicenseClass;
        set => SetProperty(ref _driverLicenseClass, value);
    }

    public DriverLicenseType? DriverLicenseType
    {
        get => _driverLicenseType;
        set => SetProperty(ref _driverLicenseType, value);
    }

    public CommercialDriverLicenseStatus? CommercialDriverLicenseStatus
    {
        get => _commercialDriverLicenseStatus;
        set => SetProperty(ref _commercialDriverLicenseStatus, value);
    }

    [MaxLength(255)]
    public string? CommercialDriverLicenseStatusDescription
    {
        get => _commercialDriverLicenseStatusDescription;
        set => SetProperty(ref _commercialDriverLicenseStatusDescription, value);
    }

    /// <summary>
    /// The list is get-only and created in the constructor. DriverLicenseEndorsementsDescription is
    /// stored separately, and this class does not keep the two in step.
    /// </summary>
    public DriverLicenseEndorsementList DriverLicenseEndorsements { get; }

    /// <summary>
    /// Describes the <see cref="DriverLicenseEndorsements"/> that require a description.
    /// </summary>
    [MaxLength(255)]
    public string? DriverLicenseEndorsementsDescription
    {
        get => _driverLicenseEndorsementsDescription;
        set => SetProperty(ref _driverLicenseEndorsementsDescription, value);
    }

    public EndorsementCompliance? EndorsementCompliance
    {
        get => _endorsementCompliance;
        set => SetProperty(ref _endorsementCompliance, value);
    }

    public DriverLicenseRestrictionList DriverLicenseRestrictions { get; }

    /// <summary>
    /// Describes the <see cref="DriverLicenseRestrictions"/> that require a description.
    /// </summary>
    [MaxLength(255)]
    public string? DriverLicenseRestrictionsDescription
    {
        get => _driverLicenseRestrictionsDescription;
        set => SetProperty(ref _driverLicenseRestrictionsDescription, value);
    }

    public AlcoholInterlockPresence? AlcoholInterlockPresence
    {
        get => _alcoholInterlockPresence;
        set => SetProperty(ref _alcoholInterlockPresence, value);
    }

    public SpeedingRelation? SpeedingRelation
    {
        get => _speedingRelation;
        set => SetProperty(ref _speedingRelation, value);
    }

    /// <summary>
    /// The same pattern as the endorsement and restriction lists. Its Description text is a
    /// separate field and is not cleared when the list changes.
    /// </summary>
    public DriverActionList DriverActions { get; }

    /// <summary>
    /// Describes the <see cref="DriverActions"/> that require a description.
    /// </summary>
    [MaxLength(255)]
    public string? DriverActionsDescription
    {
        get => _driverActionsDescription;
        set => SetProperty(ref _driverActionsDescription, value);
    }

    /// <summary>
    /// AvoidanceManeuver, PreCollisionStability and VisionObscurement each pair a coded value with
    /// free text stored beside it. The code and the text are set independently.
    /// </summary>
    public DriverAvoidanceManeuver? AvoidanceManeuver
    {
        get => _avoidanceManeuver;
        set => SetProperty(ref _avoidanceManeuver, value);
    }

    [MaxLength(255)]
    public string? AvoidanceManeuverDescription
    {
        get => _avoidanceManeuverDescription;
        set => SetProperty(ref _avoidanceManeuverDescription, value);
    }

    public PreCollisionStability? PreCollisionStability
    {
        get => _preCollisionStability;
        set => SetProperty(ref _preCollisionStability, value);
    }

    [MaxLength(255)]
    public string? PreCollisionStabilityDescription
    {
        get => _preCollisionStabilityDescription;
        set => SetProperty(ref _preCollisionStabilityDescription, value);
    }

    public VisionObscurement? VisionObscurement
    {
        get => _visionObscurement;
        set => SetProperty(ref _visionObscurement, value);
    }

    [MaxLength(255)]
    public string? VisionObscurementDescription
    {
        get => _visionObscurementDescription;
        set => SetProperty(ref _visionObscurementDescription, value);
    }

    /// <summary>
    /// The citations issued to the driver.
    /// </summary>
    public CitationList Citations { get; }
}
