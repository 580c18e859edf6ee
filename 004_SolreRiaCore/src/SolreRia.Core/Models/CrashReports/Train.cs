/*
 * Models a train involved in a rail-crossing crash as a node of the report tree. It covers the
 * train and its equipment, the crossing and its warning devices, the collision, hazardous
 * materials, the operator and track owner, and the crew. The constructor attaches five coded lists
 * as children, which then stay in place for the life of the node. Engineer and Conductor are
 * single optional person nodes set through their properties, while passengers live in a list. Most
 * values come as a nullable field plus Unknown, NotApplicable or Pending flags that are set
 * independently of it.
 */
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace SolreRia.Core.Models.CrashReports;

/// <summary>
/// A train involved in the crash at a rail crossing: the crossing, the train, its engineer, conductor and passengers.
/// </summary>
public class Train : DocumentNode<CrashReport>
{
    private TrainType? _trainType;
    private string? _trainIdNumber;
    private bool _isTrainIdNumberUnknown;
    /// <summary>
    /// Six values carry both an Unknown and a NotApplicable flag: the train id, the DOT crossing
    /// number, the struck car number, type and position, and the hazardous materials id. The others
    /// carry one flag or none.
    /// </summary>
    private bool _isTrainIdNumberNotApplicable;
    private string? _leadEngineNumber;
    private bool _isLeadEngineNumberUnknown;
    private string? _serialNumber;
    private bool _isSerialNumberUnknown;
    private string? _make;
    private bool _isMakeUnknown;
    private string? _type;
    private bool _isTypeUnknown;
    private int? _numberOfEngines;
    private bool _isNumberOfEnginesUnknown;
    private int? _numberOfCars;
    private bool _isNumberOfCarsUnknown;
    private int? _dataRecorderSpeed;
    /// <summary>
    /// This is the only Pending flag in the class. It is stored apart from DataRecorderSpeed, so
    /// entering the speed later does not clear it.
    /// </summary>
    private bool _isDataRecorderSpeedPending;
    private string? _dotCrossingNumber;
    private bool _isDotCrossingNumberUnknown;
    private bool _isDotCrossingNumberNotApplicable;
    private int? _setsOfTracks;
    private int? _trackSpeedLimit;
    private TrainCrossingType? _crossingType;
    private TrainCrossingSurfaceMaterial? _crossingSurfaceMaterial;
    private string? _crossingSurfaceMaterialDescription;
    private string? _warningDevicesDescription;
    private string? _advanceWarningDevicesDescription;
    private string? _activeWarningDeviceStatusesDescription;
    private TrainMotion? _motion;
    private TrainCollisionType? _collisionType;
    private TrainCrossingVehicleInteraction? _crossingVehicleInteraction;
    private string? _struckCarNumber;
    private bool _isStruckCarNumberUnknown;
    private bool _isStruckCarNumberNotApplicable;
    private string? _struckCarType;
    private bool _isStruckCarTypeUnknown;
    private bool _isStruckCarTypeNotApplicable;
    private int? _struckCarPosition;
    private bool _isStruckCarPositionUnknown;
    private bool _isStruckCarPositionNotApplicable;
    private decimal? _distanceTraveledAfterImpact;
    private DistanceUnit? _distanceTraveledAfterImpactUnit;
    private bool _isDistanceTraveledAfterImpactNotApplicable;
    private int? _estimatedSpeedBeforeBraking;
    private HazardousMaterialsPlacardStatus? _hazardousMaterialsPlacardStatus;
    private string? _hazardousMaterialsId;
    private bool _isHazardousMaterialsIdUnknown;
    private bool _isHazardousMaterialsIdNotApplicable;
    private HazardousMaterialClass? _hazardousMaterialClass;
    private HazardousMaterialRelease? _hazardousMaterialRelease;
    private string? _operatorName;
    private bool _isOperatorNameUnknown;
    private string? _operatorAddressStreet;
    private string? _operatorAddressCity;
    private State? _operatorAddressState;
    private string? _operatorAddressStateDescription;
    private string? _operatorAddressPostalCode;
    private bool _isOperatorAddressUnknown;
    private string? _trackOwnerName;
    private bool _isTrackOwnerNameUnknown;
    private string? _trackOwnerAddressStreet;
    private string? _trackOwnerAddressCity;
    private State? _trackOwnerAddressState;
    private string? _trackOwnerAddressStateDescription;
    private string? _trackOwnerAddressPostalCode;
    private bool _isTrackOwnerAddressUnknown;
    /// <summary>
    /// Engineer and Conductor are plain references set through SetProperty, not built in the
    /// constructor like the lists.
    /// </summary>
    private Engineer? _engineer;
    private Conductor? _conductor;

    /// <summary>
    /// EquipmentStatuses, WarningDevices, AdvanceWarningDevices, ActiveWarningDeviceStatuses and
    /// Passengers are get-only, so the lists attached here are set once and kept.
    /// </summary>
    public Train()
    {
        EquipmentStatuses = AttachChild(new TrainEquipmentStatusList());
        WarningDevices = AttachChild(new TrainWarningDeviceList());
        AdvanceWarningDevices = AttachChild(new TrainAdvanceWarningDeviceList());
        ActiveWarningDeviceStatuses = AttachChild(new TrainActiveWarningDeviceStatusList());
        Passengers = AttachChild(new TrainPassengerList());
    }

    /// <summary>
    /// The train's number in the report: its position in the report's trains, from 1.
    /// </summary>
    [JsonIgnore]
    public int Number => Index + 1;

    /// <summary>
    /// The coded kind of train; it is separate from the free-text Type property further down.
    /// </summary>
    public TrainType? TrainType
    {
        get => _trainType;
        set => SetProperty(ref _trainType, value);
    }

    /// <summary>
    /// The number and its two flags are stored independently, so clearing the number leaves both
    /// flags as they were.
    /// </summary>
    [MaxLength(50)]
    public string? TrainIdNumber
    {
        get => _trainIdNumber;
        set => SetProperty(ref _trainIdNumber, value);
    }

    public bool IsTrainIdNumberUnknown
    {
        get => _isTrainIdNumberUnknown;
        set => SetProperty(ref _isTrainIdNumberUnknown, value);
    }

    public bool IsTrainIdNumberNotApplicable
    {
        get => _isTrainIdNumberNotApplicable;
        set => SetProperty(ref _isTrainIdNumberNotApplicable, value);
    }

    /// <summary>
    /// Lead engine number and serial number are text of up to 50 characters. Each has an Unknown
    /// flag and no NotApplicable flag.
    /// </summary>
    [MaxLength(50)]
    public string? LeadEngineNumber
    {
        get => _leadEngineNumber;
        set => SetProperty(ref _leadEngineNumber, value);
    }

    public bool IsLeadEngineNumberUnknown
    {
        get => _isLeadEngineNumberUnknown;
        set => SetProperty(ref _isLeadEngineNumberUnknown, value);
    }

    [MaxLength(50)]
    public string? SerialNumber
    {
        get => _serialNumber;
        set => SetProperty(ref _serialNumber, value);
    }

    public bool IsSerialNumberUnknown
    {
        get => _isSerialNumberUnknown;
        set => SetProperty(ref _isSerialNumberUnknown, value);
    }

    /// <summary>
    /// This coded list has no companion description property, unlike the three warning-device
    /// lists.
    /// </summary>
    public TrainEquipmentStatusList EquipmentStatuses { get; }

    [MaxLength(50)]
    public string? Make
    {
        get => _make;
        set => SetProperty(ref _make, value);
    }

    public bool IsMakeUnknown
    {
        get => _isMakeUnknown;
        set => SetProperty(ref _isMakeUnknown, value);
    }

    /// <summary>
    /// Free text of up to 50 characters, entered alongside Make; it is not the TrainType code.
    /// </summary>
    [MaxLength(50)]
    public string? Type
    {
        get => _type;
        set => SetProperty(ref _type, value);
    }

    public bool IsTypeUnknown
    {
        get => _isTypeUnknown;
        set => SetProperty(ref _isTypeUnknown, value);
    }

    /// <summary>
    /// Counts are nullable ints with no range attribute. A null value means not entered, while
    /// IsNumberOfEnginesUnknown records an explicit unknown.
    /// </summary>
    public int? NumberOfEngines
    {
        get => _numberOfEngines;
        set => SetProperty(ref _numberOfEngines, value);
    }

    public bool IsNumberOfEnginesUnknown
    {
        get => _isNumberOfEnginesUnknown;
        set => SetProperty(ref _isNumberOfEnginesUnknown, value);
    }

    public int? NumberOfCars
    {
        // NumberOfCars is separate from StruckCarPosition. Nothing here checks that the struck
        // position falls within the car count.
        get => _numberOfCars;
        set => SetProperty(ref _numberOfCars, value);
    }

    public bool IsNumberOfCarsUnknown
    {
        get => _isNumberOfCarsUnknown;
        set => SetProperty(ref _isNumberOfCarsUnknown, value);
    }

    /// <summary>
    /// The speed recorded by the event data recorder.
    /// </summary>
    public int? DataRecorderSpeed
    {
        get => _dataRecorderSpeed;
        set => SetProperty(ref _dataRecorderSpeed, value);
    }

    public bool IsDataRecorderSpeedPending
    {
        get => _isDataRecorderSpeedPending;
        set => SetProperty(ref _isDataRecorderSpeedPending, value);
    }

    /// <summary>
    /// The crossing's number in the U.S. DOT crossing inventory.
    /// </summary>
    [MaxLength(50)]
    public string? DotCrossingNumber
    {
        // Held as text rather than a number, so letters and leading zeros can be entered.
        get => _dotCrossingNumber;
        set => SetProperty(ref _dotCrossingNumber, value);
    }

    public bool IsDotCrossingNumberUnknown
    {
        get => _isDotCrossingNumberUnknown;
        set => SetProperty(ref _isDotCrossingNumberUnknown, value);
    }

    public bool IsDotCrossingNumberNotApplicable
    {
        get => _isDotCrossingNumberNotApplicable;
        set => SetProperty(ref _isDotCrossingNumberNotApplicable, value);
    }

    /// <summary>
    /// Sets of tracks and the track speed limit have no Unknown flag, so null is the only way to
    /// leave them blank.
    /// </summary>
    public int? SetsOfTracks
    {
        get => _setsOfTracks;
        set => SetProperty(ref _setsOfTracks, value);
    }

    public int? TrackSpeedLimit
    {
        get => _trackSpeedLimit;
        set => SetProperty(ref _trackSpeedLimit, value);
    }

    public TrainCrossingType? CrossingType
    {
        get => _crossingType;
        set => SetProperty(ref _crossingType, value);
    }

    /// <summary>
    /// Surface material has a description for codes that need one; crossing type does not.
    /// </summary>
    public TrainCrossingSurfaceMaterial? CrossingSurfaceMaterial
    {
        get => _crossingSurfaceMaterial;
        set => SetProperty(ref _crossingSurfaceMaterial, value);
    }

    [MaxLength(255)]
    public string? CrossingSurfaceMaterialDescription
    {
        get => _crossingSurfaceMaterialDescription;
        set => SetProperty(ref _crossingSurfaceMaterialDescription, value);
    }

    /// <summary>
    /// Each of the three warning-device lists is followed by a description for codes in the list
    /// that need one. The lists are attached in the constructor, and only their contents change.
    /// </summary>
    public TrainWarningDeviceList WarningDevices { get; }

    [MaxLength(255)]
    public string? WarningDevicesDescription
    {
        get => _warningDevicesDescription;
        set => SetProperty(ref _warningDevicesDescription, value);
    }

    public TrainAdvanceWarningDeviceList AdvanceWarningDevices { get; }

    [MaxLength(255)]
    public string? AdvanceWarningDevicesDescription
    {
        get => _advanceWarningDevicesDescription;
        set => SetProperty(ref _advanceWarningDevicesDescription, value);
    }

    public TrainActiveWarningDeviceStatusList ActiveWarningDeviceStatuses { get; }

    [MaxLength(255)]
    public string? ActiveWarningDeviceStatusesDescription
    {
        get => _activeWarningDeviceStatusesDescription;
        set => SetProperty(ref _activeWarningDeviceStatusesDescription, value);
    }

    /// <summary>
    /// Motion, collision type and how the vehicle met the crossing are single coded values with no
    /// description text.
    /// </summary>
    public TrainMotion? Motion
    {
        get => _motion;
        set => SetProperty(ref _motion, value);
    }

    public TrainCollisionType? CollisionType
    {
        get => _collisionType;
        set => SetProperty(ref _collisionType, value);
    }

    public TrainCrossingVehicleInteraction? CrossingVehicleInteraction
    {
        get => _crossingVehicleInteraction;
        set => SetProperty(ref _crossingVehicleInteraction, value);
    }

    /// <summary>
    /// The struck car is described by number, type and position, each with its own Unknown and
    /// NotApplicable flags. Marking the whole struck car as not applicable takes all three
    /// NotApplicable flags, since no single flag covers the group.
    /// </summary>
    [MaxLength(50)]
    public string? StruckCarNumber
    {
        get => _struckCarNumber;
        set => SetProperty(ref _struckCarNumber, value);
    }

    public bool IsStruckCarNumberUnknown
    {
        get => _isStruckCarNumberUnknown;
        set => SetProperty(ref _isStruckCarNumberUnknown, value);
    }

    public bool IsStruckCarNumberNotApplicable
    {
        get => _isStruckCarNumberNotApplicable;
        set => SetProperty(ref _isStruckCarNumberNotApplicable, value);
    }

    [MaxLength(50)]
    public string? StruckCarType
    {
        get => _struckCarType;
        set => SetProperty(ref _struckCarType, value);
    }

    public bool IsStruckCarTypeUnknown
    {
        get => _isStruckCarTypeUnknown;
        set => SetProperty(ref _isStruckCarTypeUnknown, value);
    }

    public bool IsStruckCarTypeNotApplicable
    {
        get => _isStruckCarTypeNotApplicable;
        set => SetProperty(ref _isStruckCarTypeNotApplicable, value);
    }

    /// <summary>
    /// The position of the struck car in the train.
    /// </summary>
    public int? StruckCarPosition
    {
        get => _struckCarPosition;
        set => SetProperty(ref _struckCarPosition, value);
    }

    public bool IsStruckCarPositionUnknown
    {
        get => _isStruckCarPositionUnknown;
        set => SetProperty(ref _isStruckCarPositionUnknown, value);
    }

    public bool IsStruckCarPositionNotApplicable
    {
        get => _isStruckCarPositionNotApplicable;
        set => SetProperty(ref _isStruckCarPositionNotApplicable, value);
    }

    /// <summary>
    /// The distance the train traveled after impact, in <see cref="DistanceTraveledAfterImpactUnit"/>.
    /// </summary>
    public decimal? DistanceTraveledAfterImpact
    {
        // The number must be read together with DistanceTraveledAfterImpactUnit, which is set
        // separately; nothing here converts between units. Distance has a NotApplicable flag but
        // no Unknown flag.
        get => _distanceTraveledAfterImpact;
        set => SetProperty(ref _distanceTraveledAfterImpact, value);
    }

    public DistanceUnit? DistanceTraveledAfterImpactUnit
    {
        get => _distanceTraveledAfterImpactUnit;
        set => SetProperty(ref _distanceTraveledAfterImpactUnit, value);
    }

    public bool IsDistanceTraveledAfterImpactNotApplicable
    {
        get => _isDistanceTraveledAfterImpactNotApplicable;
        set => SetProperty(ref _isDistanceTraveledAfterImpactNotApplicable, value);
    }

    /// <summary>
    /// Estimated speed before braking has no flags and no unit field, unlike the distance above.
    /// </summary>
    public int? EstimatedSpeedBeforeBraking
    {
        get => _estimatedSpeedBeforeBraking;
        set => SetProperty(ref _estimatedSpeedBeforeBraking, value);
    }

    /// <summary>
    /// Placard status, id, class and release describe hazardous materials. Only the id has Unknown
    /// and NotApplicable flags, and nothing here ties the other three values to the placard status.
    /// </summary>
    public HazardousMaterialsPlacardStatus? HazardousMaterialsPlacardStatus
    {
        get => _hazardousMaterialsPlacardStatus;
        set => SetProperty(ref _hazardousMaterialsPlacardStatus, value);
    }

    [MaxLength(50)]
    public string? HazardousMaterialsId
    {
        get => _hazardousMaterialsId;
        set => SetProperty(ref _hazardousMaterialsId, value);
    }

    public bool IsHazardousMaterialsIdUnknown
    {
        get => _isHazardousMaterialsIdUnknown;
        set => SetProperty(ref _isHazardousMaterialsIdUnknown, value);
    }

    public bool IsHazardousMaterialsIdNotApplicable
    {
        get => _isHazardousMaterialsIdNotApplicable;
        set => SetProperty(ref _isHazardousMaterialsIdNotApplicable, value);
    }

    public HazardousMaterialClass? HazardousMaterialClass
    {
        get => _hazardousMaterialClass;
        set => SetProperty(ref _hazardousMaterialClass, value);
    }

    public HazardousMaterialRelease? HazardousMaterialRelease
    {
        get => _hazardousMaterialRelease;
        set => SetProperty(ref _hazardousMaterialRelease, value);
    }

    /// <summary>
    /// Operator and track owner each carry a name and a full address with Unknown flags, in the
    /// same shape as IPersonAddress. Train implements none of the person interfaces, so helpers
    /// written against them do not reach these fields.
    /// </summary>
    [MaxLength(100)]
    public string? OperatorName
    {
        get => _operatorName;
        set => SetProperty(ref _operatorName, value);
    }

    public bool IsOperatorNameUnknown
    {
        get => _isOperatorNameUnknown;
        set => SetProperty(ref _isOperatorNameUnknown, value);
    }

    [MaxLength(100)]
    public string? OperatorAddressStreet
    {
        get => _operatorAddressStreet;
        set => SetProperty(ref _operatorAddressStreet, value);
    }

    [MaxLength(100)]
    public string? OperatorAddressCity
    {
        get => _operatorAddressCity;
        set => SetProperty(ref _operatorAddressCity, value);
    }

    public State? OperatorAddressState
    {
        get => _operatorAddressState;
        set => SetProperty(ref _operatorAddressState, value);
    }

    /// <summary>
    /// Holds text for OperatorAddressState when its code needs a description, as with the other
    /// state-description fields.
    /// </summary>
    [MaxLength(255)]
    public string? OperatorAddressStateDescription
    {
        get => _operatorAddressStateDescription;
        set => SetProperty(ref _operatorAddressStateDescription, value);
    }

    [MaxLength(50)]
    public string? OperatorAddressPostalCode
    {
        get => _operatorAddressPostalCode;
        set => SetProperty(ref _operatorAddressPostalCode, value);
    }

    public bool IsOperatorAddressUnknown
    {
        get => _isOperatorAddressUnknown;
        set => SetProperty(ref _isOperatorAddressUnknown, value);
    }

    /// <summary>
    /// These are a separate set from the operator fields, and nothing copies one to the other.
    /// </summary>
    [MaxLength(100)]
    public string? TrackOwnerName
    {
        get => _trackOwnerName;
        set => SetProperty(ref _trackOwnerName, value);
    }

    public bool IsTrackOwnerNameUnknown
    {
        get => _isTrackOwnerNameUnknown;
        set => SetProperty(ref _isTrackOwnerNameUnknown, value);
    }

    [MaxLength(100)]
    public string? TrackOwnerAddressStreet
    {
        get => _trackOwnerAddressStreet;
        set => SetProperty(ref _trackOwnerAddressStreet, value);
    }

    [MaxLength(100)]
    public string? TrackOwnerAddressCity
    {
        get => _trackOwnerAddressCity;
        set => SetProperty(ref _trackOwnerAddressCity, value);
    }

    public State? TrackOwnerAddressState
    {
        get => _trackOwnerAddressState;
        set => SetProperty(ref _trackOwnerAddressState, value);
    }

    [MaxLength(255)]
    public string? TrackOwnerAddressStateDescription
    {
        get => _trackOwnerAddressStateDescription;
        set => SetProperty(ref _trackOwnerAddressStateDescription, value);
    }

    [MaxLength(50)]
    public string? TrackOwnerAddressPostalCode
    {
        get => _trackOwnerAddressPostalCode;
        set => SetProperty(ref _trackOwnerAddressPostalCode, value);
    }

    /// <summary>
    /// As with IsOperatorAddressUnknown, one flag covers the street, city, state and postal code.
    /// </summary>
    public bool IsTrackOwnerAddressUnknown
    {
        get => _isTrackOwnerAddressUnknown;
        set => SetProperty(ref _isTrackOwnerAddressUnknown, value);
    }

    /// <summary>
    /// The train's engineer, or null when the train had none.
    /// </summary>
    public Engineer? Engineer
    {
        // A new engineer is assigned through SetProperty with the new reference, and the previous
        // Engineer is no longer held here.
        get => _engineer;
        set => SetProperty(ref _engineer, value);
    }

    /// <summary>
    /// The train's conductor, or null when the train had none.
    /// </summary>
    public Conductor? Conductor
    {
        // Conductor follows the same pattern as Engineer: a single optional person, unlike
        // passengers, of whom the list below may hold zero or more.
        get => _conductor;
        set => SetProperty(ref _conductor, value);
    }

    /// <summary>
    /// The list is get-only and attached in the constructor. Adding or removing passengers changes
    /// its contents, never the list itself.
    /// </summary>
    public TrainPassengerList Passengers { get; }
}
