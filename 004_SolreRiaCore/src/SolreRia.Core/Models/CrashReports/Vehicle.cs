/*
 * Holds one motor vehicle's entries in a crash report as a node whose list-valued parts are
 * attached children and whose scalar values are plain properties. Every scalar property reads a
 * private backing field and writes through the base class's SetProperty, so every change to a
 * single value takes the same path. The constructor creates each child collection once and stores
 * it in a get-only property, so those collections exist for the vehicle's whole life and are never
 * swapped out. Number is derived as Index plus one (Index 2 gives Number 3) and is left out of
 * JSON by JsonIgnore. Text limits are MaxLength annotations only; the setters store any length.
 */
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace SolreRia.Core.Models.CrashReports;

/// <summary>
/// A motor vehicle of a crash report: its description and registration, owner and insurance, damage, circumstances, trafficway, commercial details, driver, passengers and trailers.
/// </summary>
public class Vehicle : DocumentNode<CrashReport>, IHasVehicleRegistration
{
    /// <summary>
    /// Backing fields, one per scalar property. The nullable ones start as null, meaning nothing
    /// has been entered, and the bool flags start as false. _nodeId alone gets a value at
    /// construction: Guid.NewGuid gives each new vehicle its own id before anything is assigned.
    /// </summary>
    private Guid _nodeId = Guid.NewGuid();
    private VehicleType? _type;
    private HitAndRun? _hitAndRun;
    private string? _vin;
    private bool _isVinUnknown;
    private int? _modelYear;
    private bool _isModelYearUnknown;
    private VehicleMake? _make;
    private string? _makeDescription;
    private VehicleModel? _model;
    private string? _modelDescription;
    private VehicleBodyType? _bodyType;
    private string? _bodyTypeDescription;
    private VehicleColor? _color;
    private string? _colorDescription;
    private bool _isTagMissing;
    private LicensePlateType? _licensePlateType;
    private State? _tagState;
    private bool _isTagStateUnknown;
    private string? _tagStateDescription;
    private string? _tagNumber;
    private bool _isTagNumberUnknown;
    private int? _tagYear;
    private bool _isTagYearUnknown;
    private bool _isTagNonExpiring;
    private string? _ownerName;
    private bool _isOwnerNameUnknown;
    private bool _isOwnerNameSameAsDriver;
    private string? _ownerAddressStreet;
    private string? _ownerAddressCity;
    private State? _ownerAddressState;
    private string? _ownerAddressStateDescription;
    private string? _ownerAddressPostalCode;
    private bool _isOwnerAddressUnknown;
    private bool _isOwnerAddressSameAsDriver;
    private bool _isUninsured;
    private string? _liabilityInsuranceCompany;
    private bool _isLiabilityInsuranceCompanyUnknown;
    private string? _liabilityInsuranceCompanyPhoneNumber;
    private bool _isLiabilityInsuranceCompanyPhoneNumberUnknown;
    private string? _liabilityInsuranceNaicNumber;
    private bool _isLiabilityInsuranceNaicNumberUnknown;
    private string? _liabilityInsurancePolicyNumber;
    private bool _isLiabilityInsurancePolicyNumberUnknown;
    private DateTime? _liabilityInsurancePolicyExpirationDate;
    private bool _isLiabilityInsurancePolicyExpirationDateUnknown;
    private VehicleDamageExtent? _damageExtent;
    private VehicleArea? _initialPointOfContact;
    private TowStatus? _towStatus;
    private TowAuthority? _towAuthority;
    private string? _towAuthorityDescription;
    private string? _towService;
    private bool _isTowServiceUnknown;
    private VehicleUsage? _vehicleUsage;
    private string? _vehicleUsageDescription;
    private EmergencyVehicleUsage? _emergencyVehicleUsage;
    private VehicleAutomationSystemLevel? _automationSystemLevelPresent;
    private VehicleAutomationSystemLevel? _automationSystemLevelEngaged;
    private VehicleManeuver? _maneuver;
    private string? _maneuverDescription;
    private VehicleManeuverReason? _maneuverReason;
    private string? _maneuverReasonDescription;
    private VehicleLighting? _lighting;
    private VehicleTravelDirection? _travelDirection;
    private VehicleContributingCircumstance? _contributingCircumstance;
    private string? _contributingCircumstanceDescription;
    private int? _distanceTraveledAfterImpact;
    private bool _isDistanceTraveledAfterImpactUnknown;
    private int? _skidmarkLengthFrontLeft;
    private int? _skidmarkLengthFrontRight;
    private int? _skidmarkLengthRearLeft;
    private int? _skidmarkLengthRearRight;
    private bool _isSkidmarkLengthNotApplicable;
    private bool _isSkidmarkLengthUnknown;
    private int? _speedLimit;
    private bool _isSpeedLimitUnknown;
    private bool _isSpeedLimitNotApplicable;
    private TrafficwayTravelDirection? _trafficwayTravelDirection;
    private TrafficwayDivision? _trafficwayDivision;
    private TrafficwayBarrierType? _trafficwayBarrierType;
    private string? _trafficwayBarrierTypeDescription;
    private TrafficwayHovLanePresence? _trafficwayHovLanePresence;
    private TrafficwayHovLaneRelation? _trafficwayHovLaneRelation;
    private int? _totalThroughLanes;
    private int? _totalAuxiliaryLanes;
    private RoadwayAlignment? _roadwayAlignment;
    private RoadwayGrade? _roadwayGrade;
    private string? _trafficControlDevicesPresentDescription;
    private string? _trafficControlDevicesInoperativeOrMissingDescription;
    private TrafficSignalStatus? _trafficSignalStatus;
    private VehicleConfiguration? _vehicleConfiguration;
    private CargoBodyType? _cargoBodyType;
    private string? _cargoBodyTypeDescription;
    private WeightRating? _weightRating;
    private int? _numberOfAxles;
    private bool _isNumberOfAxlesUnknown;
    private VehicleLoadPermit? _vehicleLoadPermit;
    private MotorCarrierType? _motorCarrierType;
    private string? _motorCarrierTypeDescription;
    private MotorCarrierIdentificationType? _motorCarrierIdentificationType;
    private string? _motorCarrierIdentificationNumber;
    private State? _motorCarrierIdentificationState;
    private string? _motorCarrierIdentificationStateDescription;
    private string? _motorCarrierName;
    private bool _isMotorCarrierNameUnknown;
    private string? _motorCarrierAddressStreet;
    private string? _motorCarrierAddressCity;
    private State? _motorCarrierAddressState;
    private string? _motorCarrierAddressStateDescription;
    private string? _motorCarrierAddressPostalCode;
    private bool _isMotorCarrierAddressUnknown;
    private string? _motorCarrierPhoneNumber;
    private bool _isMotorCarrierPhoneNumberUnknown;
    private string? _commodityHauled;
    private bool _isCommodityHauledUnknown;
    private HazardousMaterialsPlacardStatus? _hazardousMaterialsPlacardStatus;
    private string? _hazardousMaterialsId;
    private bool _isHazardousMaterialsIdUnknown;
    private bool _isHazardousMaterialsIdNotApplicable;
    private HazardousMaterialClass? _hazardousMaterialClass;
    private HazardousMaterialRelease? _hazardousMaterialRelease;
    private VehicleFmcsaReportability _fmcsaReportability;
    private Driver? _driver;

    /// <summary>
    /// Builds the child parts. Each new list goes through AttachChild, and the value AttachChild
    /// returns is what the get-only property keeps. That means callers add to and remove from these
    /// instances rather than assigning new ones, and none of these properties can be null on a
    /// constructed vehicle.
    /// </summary>
    public Vehicle()
    {
        // DamagedAreas is attached first here. It is a list, separate from the single
        // InitialPointOfContact value.
        DamagedAreas = AttachChild(new VehicleAreaList());
        TrafficControlDevicesPresent = AttachChild(new TrafficControlDeviceTypeList());
        // This is a second, distinct instance of the same list type. Devices present and devices
        // inoperative or missing are kept apart, so editing one list leaves the other unchanged.
        TrafficControlDevicesInoperativeOrMissing = AttachChild(new TrafficControlDeviceTypeList());
        // Unlike its siblings, SequenceOfEvents is a single attached object rather than a list
        // named for its items.
        SequenceOfEvents = AttachChild(new SequenceOfEvents());
        VehicleSpecialSizings = AttachChild(new VehicleSpecialSizingList());
        // Passengers and trailers are attached children owned by this vehicle. The driver is not,
        // because the constructor never passes a driver to AttachChild.
        Passengers = AttachChild(new PassengerList());
        Trailers = AttachChild(new VehicleTrailerList());
    }

    /// <summary>
    /// Identifies the vehicle in the report; a non-motorist names the vehicle that struck it by this id.
    /// </summary>
    public Guid NodeId
    {
        get => _nodeId;
        // With Newtonsoft.Json, the parameterless constructor runs first and generates a fresh
        // Guid. The id read from JSON then overwrites it through this setter, so an id that other
        // nodes refer to stays the same across a save and reload.
        set => SetProperty(ref _nodeId, value);
    }

    /// <summary>
    /// The vehicle's number in the report: its position in the report's vehicles, from 1.
    /// </summary>
    [JsonIgnore]
    public int Number => Index + 1;

    /// <summary>
    /// A null value means no vehicle type has been chosen. No default type is assumed.
    /// </summary>
    public VehicleType? Type
    {
        get => _type;
        set => SetProperty(ref _type, value);
    }

    /// <summary>
    /// Kept as a nullable enum, so "not recorded" stays distinct from every recorded hit-and-run
    /// value.
    /// </summary>
    public HitAndRun? HitAndRun
    {
        get => _hitAndRun;
        set => SetProperty(ref _hitAndRun, value);
    }

    /// <summary>
    /// The vehicle identification number; 17 characters since 1981, up to 18 for older vehicles.
    /// </summary>
    [MaxLength(18)]
    public string? Vin
    {
        // The stored text is not trimmed, uppercased or checked here. The setter accepts a
        // 19-character value, and only a validator that reads the MaxLength attribute would flag
        // it.
        get => _vin;
        set => SetProperty(ref _vin, value);
    }

    /// <summary>
    /// This flag is independent of Vin: setting it does not clear a VIN already entered, and
    /// entering a VIN does not reset the flag.
    /// </summary>
    public bool IsVinUnknown
    {
        get => _isVinUnknown;
        set => SetProperty(ref _isVinUnknown, value);
    }

    /// <summary>
    /// There is no range check on the year. Any int, or null for "not entered", is stored as given,
    /// and the unknown flag beside it is a separate field.
    /// </summary>
    public int? ModelYear
    {
        get => _modelYear;
        set => SetProperty(ref _modelYear, value);
    }

    public bool IsModelYearUnknown
    {
        get => _isModelYearUnknown;
        set => SetProperty(ref _isModelYearUnknown, value);
    }

    /// <summary>
    /// The enum choice and the free-text MakeDescription are stored independently, and neither
    /// setter touches the other. The same pairing repeats for model, body type and color.
    /// </summary>
    public VehicleMake? Make
    {
        get => _make;
        set => SetProperty(ref _make, value);
    }

    [MaxLength(255)]
    public string? MakeDescription
    {
        get => _makeDescription;
        set => SetProperty(ref _makeDescription, value);
    }

    public VehicleModel? Model
    {
        get => _model;
        set => SetProperty(ref _model, value);
    }

    [MaxLength(255)]
    public string? ModelDescription
    {
        get => _modelDescription;
        set => SetProperty(ref _modelDescription, value);
    }

    public VehicleBodyType? BodyType
    {
        get => _bodyType;
        set => SetProperty(ref _bodyType, value);
    }

    [MaxLength(255)]
    public string? BodyTypeDescription
    {
        get => _bodyTypeDescription;
        set => SetProperty(ref _bodyTypeDescription, value);
    }

    public VehicleColor? Color
    {
        get => _color;
        set => SetProperty(ref _color, value);
    }

    [MaxLength(255)]
    public string? ColorDescription
    {
        get => _colorDescription;
        set => SetProperty(ref _colorDescription, value);
    }

    /// <summary>
    /// A missing-tag flag set to true leaves the plate type, state, number and year fields as they
    /// were.
    /// </summary>
    public bool IsTagMissing
    {
        get => _isTagMissing;
        set => SetProperty(ref _isTagMissing, value);
    }

    public LicensePlateType? LicensePlateType
    {
        get => _licensePlateType;
        set => SetProperty(ref _licensePlateType, value);
    }

    /// <summary>
    /// The state of the tag can be given three ways that are stored side by side: the State enum, a
    /// 255-character description, and an unknown flag. No setter clears the others.
    /// </summary>
    public State? TagState
    {
        get => _tagState;
        set => SetProperty(ref _tagState, value);
    }

    public bool IsTagStateUnknown
    {
        get => _isTagStateUnknown;
        set => SetProperty(ref _isTagStateUnknown, value);
    }

    [MaxLength(255)]
    public string? TagStateDescription
    {
        get => _tagStateDescription;
        set => SetProperty(ref _tagStateDescription, value);
    }

    /// <summary>
    /// Plate text is a string of up to 50 characters, so letters, spaces and leading zeros are kept
    /// as entered.
    /// </summary>
    [MaxLength(50)]
    public string? TagNumber
    {
        get => _tagNumber;
        set => SetProperty(ref _tagNumber, value);
    }

    public bool IsTagNumberUnknown
    {
        get => _isTagNumberUnknown;
        set => SetProperty(ref _isTagNumberUnknown, value);
    }

    /// <summary>
    /// The year is a nullable int with no range check. Its unknown flag and the non-expiring flag
    /// below are two more independent bools beside it.
    /// </summary>
    public int? TagYear
    {
        get => _tagYear;
        set => SetProperty(ref _tagYear, value);
    }

    public bool IsTagYearUnknown
    {
        get => _isTagYearUnknown;
        set => SetProperty(ref _isTagYearUnknown, value);
    }

    public bool IsTagNonExpiring
    {
        get => _isTagNonExpiring;
        set => SetProperty(ref _isTagNonExpiring, value);
    }

    /// <summary>
    /// Up to 100 characters, set directly or, when the owner is the driver, filled from the
    /// driver's name.
    /// </summary>
    [MaxLength(100)]
    public string? OwnerName
    {
        get => _ownerName;
        set => SetProperty(ref _ownerName, value);
    }

    public bool IsOwnerNameUnknown
    {
        get => _isOwnerNameUnknown;
        set => SetProperty(ref _isOwnerNameUnknown, value);
    }

    /// <summary>
    /// Whether the owner is the driver: the business rules then copy the driver's full name into <see cref="OwnerName"/>.
    /// </summary>
    public bool IsOwnerNameSameAsDriver
    {
        // This setter stores only the flag through SetProperty. Nothing shown here writes
        // OwnerName when the flag changes.
        get => _isOwnerNameSameAsDriver;
        set => SetProperty(ref _isOwnerNameSameAsDriver, value);
    }

    /// <summary>
    /// The owner address is split into street and city of up to 100 characters each, a State enum
    /// with a 255-character description, and a postal code.
    /// </summary>
    [MaxLength(100)]
    public string? OwnerAddressStreet
    {
        get => _ownerAddressStreet;
        set => SetProperty(ref _ownerAddressStreet, value);
    }

    [MaxLength(100)]
    public string? OwnerAddressCity
    {
        get => _ownerAddressCity;
        set => SetProperty(ref _ownerAddressCity, value);
    }

    public State? OwnerAddressState
    {
        get => _ownerAddressState;
        set => SetProperty(ref _ownerAddressState, value);
    }

    [MaxLength(255)]
    public string? OwnerAddressStateDescription
    {
        get => _ownerAddressStateDescription;
        set => SetProperty(ref _ownerAddressStateDescription, value);
    }

    /// <summary>
    /// The postal code is a string, so a code with a leading zero keeps that zero and a nine-digit
    /// form with a hyphen fits within 50 characters.
    /// </summary>
    [MaxLength(50)]
    public string? OwnerAddressPostalCode
    {
        get => _ownerAddressPostalCode;
        set => SetProperty(ref _ownerAddressPostalCode, value);
    }

    public bool IsOwnerAddressUnknown
    {
        get => _isOwnerAddressUnknown;
        set => SetProperty(ref _isOwnerAddressUnknown, value);
    }

    /// <summary>
    /// Whether the owner's address is the driver's: the business rules then copy the driver's address into the owner address fields.
    /// </summary>
    public bool IsOwnerAddressSameAsDriver
    {
        // Like the owner-name flag, this setter records only the choice. The street, city, state
        // and postal code fields are left as they are here.
        get => _isOwnerAddressSameAsDriver;
        set => SetProperty(ref _isOwnerAddressSameAsDriver, value);
    }

    /// <summary>
    /// The uninsured flag sits beside the insurance fields, and setting it does not empty them. A
    /// consumer has to read the flag and the fields together.
    /// </summary>
    public bool IsUninsured
    {
        get => _isUninsured;
        set => SetProperty(ref _isUninsured, value);
    }

    [MaxLength(100)]
    public string? LiabilityInsuranceCompany
    {
        // Each liability-insurance value below is paired with its own unknown flag, so a report
        // can hold, for example, a known company with an unknown policy number.
        get => _liabilityInsuranceCompany;
        set => SetProperty(ref _liabilityInsuranceCompany, value);
    }

    public bool IsLiabilityInsuranceCompanyUnknown
    {
        get => _isLiabilityInsuranceCompanyUnknown;
        set => SetProperty(ref _isLiabilityInsuranceCompanyUnknown, value);
    }

    [MaxLength(50)]
    public string? LiabilityInsuranceCompanyPhoneNumber
    {
        // Phone numbers are strings of up to 50 characters with no format check in the setter, so
        // punctuation and extensions are stored as typed.
        get => _liabilityInsuranceCompanyPhoneNumber;
        set => SetProperty(ref _liabilityInsuranceCompanyPhoneNumber, value);
    }

    public bool IsLiabilityInsuranceCompanyPhoneNumberUnknown
    {
        get => _isLiabilityInsuranceCompanyPhoneNumberUnknown;
        set => SetProperty(ref _isLiabilityInsuranceCompanyPhoneNumberUnknown, value);
    }

    [MaxLength(50)]
    public string? LiabilityInsuranceNaicNumber
    {
        // The NAIC number is kept as text, not as an int, so any leading zeros survive.
        get => _liabilityInsuranceNaicNumber;
        set => SetProperty(ref _liabilityInsuranceNaicNumber, value);
    }

    public bool IsLiabilityInsuranceNaicNumberUnknown
    {
        get => _isLiabilityInsuranceNaicNumberUnknown;
        set => SetProperty(ref _isLiabilityInsuranceNaicNumberUnknown, value);
    }

    [MaxLength(50)]
    public string? LiabilityInsurancePolicyNumber
    {
        get => _liabilityInsurancePolicyNumber;
        set => SetProperty(ref _liabilityInsurancePolicyNumber, value);
    }

    public bool IsLiabilityInsurancePolicyNumberUnknown
    {
        get => _isLiabilityInsurancePolicyNumberUnknown;
        set => SetProperty(ref _isLiabilityInsurancePolicyNumberUnknown, value);
    }

    public DateTime? LiabilityInsurancePolicyExpirationDate
    {
        // A nullable DateTime, where null means no date has been entered. The separate flag
        // records that the date is unknown.
        get => _liabilityInsurancePolicyExpirationDate;
        set => SetProperty(ref _liabilityInsurancePolicyExpirationDate, value);
    }

    public bool IsLiabilityInsurancePolicyExpirationDateUnknown
    {
        get => _isLiabilityInsurancePolicyExpirationDateUnknown;
        set => SetProperty(ref _isLiabilityInsurancePolicyExpirationDateUnknown, value);
    }

    public VehicleDamageExtent? DamageExtent
    {
        // The extent of damage is a single value, while the damaged areas are a list attached in
        // the constructor.
        get => _damageExtent;
        set => SetProperty(ref _damageExtent, value);
    }

    public VehicleArea? InitialPointOfContact
    {
        // Holds one area, the first contact point. Any further damaged areas belong in
        // DamagedAreas.
        get => _initialPointOfContact;
        set => SetProperty(ref _initialPointOfContact, value);
    }

    /// <summary>
    /// Get-only and set once in the constructor, so its contents change only through the list's own
    /// members.
    /// </summary>
    public VehicleAreaList DamagedAreas { get; }

    public TowStatus? TowStatus
    {
        // Tow status and tow authority are separate nullable enums, and setting one does not imply
        // the other. The authority also has its own free-text description.
        get => _towStatus;
        set => SetProperty(ref _towStatus, value);
    }

    public TowAuthority? TowAuthority
    {
        get => _towAuthority;
        set => SetProperty(ref _towAuthority, value);
    }

    [MaxLength(255)]
    public string? TowAuthorityDescription
    {
        get => _towAuthorityDescription;
        set => SetProperty(ref _towAuthorityDescription, value);
    }

    /// <summary>
    /// The name of the service that towed the vehicle.
    /// </summary>
    [MaxLength(100)]
    public string? TowService
    {
        // Up to 100 characters. Its unknown flag is stored separately and is not cleared when a
        // name is entered.
        get => _towService;
        set => SetProperty(ref _towService, value);
    }

    public bool IsTowServiceUnknown
    {
        get => _isTowServiceUnknown;
        set => SetProperty(ref _isTowServiceUnknown, value);
    }

    public VehicleUsage? VehicleUsage
    {
        // The usage enum and its description are independent. The emergency-usage value below is a
        // separate enum as well, and no setter links them.
        get => _vehicleUsage;
        set => SetProperty(ref _vehicleUsage, value);
    }

    [MaxLength(255)]
    public string? VehicleUsageDescription
    {
        get => _vehicleUsageDescription;
        set => SetProperty(ref _vehicleUsageDescription, value);
    }

    public EmergencyVehicleUsage? EmergencyVehicleUsage
    {
        get => _emergencyVehicleUsage;
        set => SetProperty(ref _emergencyVehicleUsage, value);
    }

    public VehicleAutomationSystemLevel? AutomationSystemLevelPresent
    {
        // Both automation properties use the same enum type but are separate fields. No setter
        // compares the level engaged with the level present.
        get => _automationSystemLevelPresent;
        set => SetProperty(ref _automationSystemLevelPresent, value);
    }

    public VehicleAutomationSystemLevel? AutomationSystemLevelEngaged
    {
        get => _automationSystemLevelEngaged;
        set => SetProperty(ref _automationSystemLevelEngaged, value);
    }

    public VehicleManeuver? Maneuver
    {
        // Maneuver and maneuver reason are separate enums, each with its own 255-character
        // description.
        get => _maneuver;
        set => SetProperty(ref _maneuver, value);
    }

    [MaxLength(255)]
    public string? ManeuverDescription
    {
        get => _maneuverDescription;
        set => SetProperty(ref _maneuverDescription, value);
    }

    public VehicleManeuverReason? ManeuverReason
    {
        get => _maneuverReason;
        set => SetProperty(ref _maneuverReason, value);
    }

    [MaxLength(255)]
    public string? ManeuverReasonDescription
    {
        get => _maneuverReasonDescription;
        set => SetProperty(ref _maneuverReasonDescription, value);
    }

    public VehicleLighting? Lighting
    {
        get => _lighting;
        set => SetProperty(ref _lighting, value);
    }

    public VehicleTravelDirection? TravelDirection
    {
        // This uses VehicleTravelDirection and is distinct from TrafficwayTravelDirection further
        // down, which is a different enum type.
        get => _travelDirection;
        set => SetProperty(ref _travelDirection, value);
    }

    public VehicleContributingCircumstance? ContributingCircumstance
    {
        // A single contributing circumstance plus free text. The property holds one value, not a
        // list.
        get => _contributingCircumstance;
        set => SetProperty(ref _contributingCircumstance, value);
    }

    [MaxLength(255)]
    public string? ContributingCircumstanceDescription
    {
        get => _contributingCircumstanceDescription;
        set => SetProperty(ref _contributingCircumstanceDescription, value);
    }

    /// <summary>
    /// The distance, in feet, the vehicle traveled after impact.
    /// </summary>
    public int? DistanceTraveledAfterImpact
    {
        // Null and zero mean different things here: null is "not entered", while 0 records that
        // the vehicle did not move after impact. No range check stops a negative number.
        get => _distanceTraveledAfterImpact;
        set => SetProperty(ref _distanceTraveledAfterImpact, value);
    }

    public bool IsDistanceTraveledAfterImpactUnknown
    {
        get => _isDistanceTraveledAfterImpactUnknown;
        set => SetProperty(ref _isDistanceTraveledAfterImpactUnknown, value);
    }

    /// <summary>
    /// The length, in feet, of the skidmark of the front left wheel.
    /// </summary>
    public int? SkidmarkLengthFrontLeft
    {
        // Each wheel has its own nullable length, so a skid on one wheel only leaves the other
        // three null.
        get => _skidmarkLengthFrontLeft;
        set => SetProperty(ref _skidmarkLengthFrontLeft, value);
    }

    /// <summary>
    /// The length, in feet, of the skidmark of the front right wheel.
    /// </summary>
    public int? SkidmarkLengthFrontRight
    {
        get => _skidmarkLengthFrontRight;
        set => SetProperty(ref _skidmarkLengthFrontRight, value);
    }

    /// <summary>
    /// The length, in feet, of the skidmark of the rear left wheel.
    /// </summary>
    public int? SkidmarkLengthRearLeft
    {
        get => _skidmarkLengthRearLeft;
        set => SetProperty(ref _skidmarkLengthRearLeft, value);
    }

    /// <summary>
    /// The length, in feet, of the skidmark of the rear right wheel.
    /// </summary>
    public int? SkidmarkLengthRearRight
    {
        get => _skidmarkLengthRearRight;
        set => SetProperty(ref _skidmarkLengthRearRight, value);
    }

    /// <summary>
    /// One not-applicable flag and one unknown flag cover all four skidmark lengths together; there
    /// is no per-wheel flag. Neither flag clears the four lengths.
    /// </summary>
    public bool IsSkidmarkLengthNotApplicable
    {
        get => _isSkidmarkLengthNotApplicable;
        set => SetProperty(ref _isSkidmarkLengthNotApplicable, value);
    }

    public bool IsSkidmarkLengthUnknown
    {
        get => _isSkidmarkLengthUnknown;
        set => SetProperty(ref _isSkidmarkLengthUnknown, value);
    }

    /// <summary>
    /// The posted speed limit, in miles per hour.
    /// </summary>
    public int? SpeedLimit
    {
        // A nullable int with no range check. A limit of 0 is stored as 0 and is distinct from
        // null.
        get => _speedLimit;
        set => SetProperty(ref _speedLimit, value);
    }

    public bool IsSpeedLimitUnknown
    {
        get => _isSpeedLimitUnknown;
        set => SetProperty(ref _isSpeedLimitUnknown, value);
    }

    /// <summary>
    /// The unknown and not-applicable flags are independent bools, so both can be true at once
    /// unless something outside these setters prevents it.
    /// </summary>
    public bool IsSpeedLimitNotApplicable
    {
        get => _isSpeedLimitNotApplicable;
        set => SetProperty(ref _isSpeedLimitNotApplicable, value);
    }

    public TrafficwayTravelDirection? TrafficwayTravelDirection
    {
        // The trafficway properties describe the road the vehicle was on, each as its own nullable
        // enum, and are stored per vehicle.
        get => _trafficwayTravelDirection;
        set => SetProperty(ref _trafficwayTravelDirection, value);
    }

    public TrafficwayDivision? TrafficwayDivision
    {
        get => _trafficwayDivision;
        set => SetProperty(ref _trafficwayDivision, value);
    }

    public TrafficwayBarrierType? TrafficwayBarrierType
    {
        get => _trafficwayBarrierType;
        set => SetProperty(ref _trafficwayBarrierType, value);
    }

    [MaxLength(255)]
    public string? TrafficwayBarrierTypeDescription
    {
        // Barrier type follows the enum-plus-description pattern, with up to 255 characters of
        // text.
        get => _trafficwayBarrierTypeDescription;
        set => SetProperty(ref _trafficwayBarrierTypeDescription, value);
    }

    public TrafficwayHovLanePresence? TrafficwayHovLanePresence
    {
        // HOV lane presence and the vehicle's relation to that lane are separate enums. Neither
        // setter checks the other.
        get => _trafficwayHovLanePresence;
        set => SetProperty(ref _trafficwayHovLanePresence, value);
    }

    public TrafficwayHovLaneRelation? TrafficwayHovLaneRelation
    {
        get => _trafficwayHovLaneRelation;
        set => SetProperty(ref _trafficwayHovLaneRelation, value);
    }

    public int? TotalThroughLanes
    {
        // Lane counts are nullable ints with no range check, so the setter stores 0 or negative
        // numbers as given.
        get => _totalThroughLanes;
        set => SetProperty(ref _totalThroughLanes, value);
    }

    public int? TotalAuxiliaryLanes
    {
        get => _totalAuxiliaryLanes;
        set => SetProperty(ref _totalAuxiliaryLanes, value);
    }

    public RoadwayAlignment? RoadwayAlignment
    {
        get => _roadwayAlignment;
        set => SetProperty(ref _roadwayAlignment, value);
    }

    public RoadwayGrade? RoadwayGrade
    {
        get => _roadwayGrade;
        set => SetProperty(ref _roadwayGrade, value);
    }

    /// <summary>
    /// The present-devices list is paired with a 255-character description below it.
    /// </summary>
    public TrafficControlDeviceTypeList TrafficControlDevicesPresent { get; }

    [MaxLength(255)]
    public string? TrafficControlDevicesPresentDescription
    {
        get => _trafficControlDevicesPresentDescription;
        set => SetProperty(ref _trafficControlDevicesPresentDescription, value);
    }

    /// <summary>
    /// A separate list from TrafficControlDevicesPresent, with its own description. Nothing here
    /// checks that a device listed as inoperative or missing also appears as present.
    /// </summary>
    public TrafficControlDeviceTypeList TrafficControlDevicesInoperativeOrMissing { get; }

    [MaxLength(255)]
    public string? TrafficControlDevicesInoperativeOrMissingDescription
    {
        get => _trafficControlDevicesInoperativeOrMissingDescription;
        set => SetProperty(ref _trafficControlDevicesInoperativeOrMissingDescription, value);
    }

    public TrafficSignalStatus? TrafficSignalStatus
    {
        // A single nullable enum for signal status, stored apart from both device lists.
        get => _trafficSignalStatus;
        set => SetProperty(ref _trafficSignalStatus, value);
    }

    /// <summary>
    /// Get-only, created in the constructor, and attached as a child.
    /// </summary>
    public SequenceOfEvents SequenceOfEvents { get; }

    public VehicleConfiguration? VehicleConfiguration
    {
        // The commercial-vehicle fields start here, from configuration through hazardous
        // materials. Each one is optional and stored on every vehicle, whatever its type.
        get => _vehicleConfiguration;
        set => SetProperty(ref _vehicleConfiguration, value);
    }

    public CargoBodyType? CargoBodyType
    {
        get => _cargoBodyType;
        set => SetProperty(ref _cargoBodyType, value);
    }

    [MaxLength(255)]
    public string? CargoBodyTypeDescription
    {
        get => _cargoBodyTypeDescription;
        set => SetProperty(ref _cargoBodyTypeDescription, value);
    }

    public WeightRating? WeightRating
    {
        get => _weightRating;
        set => SetProperty(ref _weightRating, value);
    }

    public int? NumberOfAxles
    {
        // The axle count is a nullable int with its own unknown flag, and the setter applies no
        // range check.
        get => _numberOfAxles;
        set => SetProperty(ref _numberOfAxles, value);
    }

    public bool IsNumberOfAxlesUnknown
    {
        get => _isNumberOfAxlesUnknown;
        set => SetProperty(ref _isNumberOfAxlesUnknown, value);
    }

    /// <summary>
    /// A get-only list of special sizings. Its entries change through the list itself.
    /// </summary>
    public VehicleSpecialSizingList VehicleSpecialSizings { get; }

    public VehicleLoadPermit? VehicleLoadPermit
    {
        get => _vehicleLoadPermit;
        set => SetProperty(ref _vehicleLoadPermit, value);
    }

    public MotorCarrierType? MotorCarrierType
    {
        get => _motorCarrierType;
        set => SetProperty(ref _motorCarrierType, value);
    }

    [MaxLength(255)]
    public string? MotorCarrierTypeDescription
    {
        get => _motorCarrierTypeDescription;
        set => SetProperty(ref _motorCarrierTypeDescription, value);
    }

    public MotorCarrierIdentificationType? MotorCarrierIdentificationType
    {
        get => _motorCarrierIdentificationType;
        set => SetProperty(ref _motorCarrierIdentificationType, value);
    }

    [MaxLength(50)]
    public string? MotorCarrierIdentificationNumber
    {
        // The carrier identifier is text of up to 50 characters. Its type and issuing state are
        // separate properties, and the state again has a 255-character description beside it.
        get => _motorCarrierIdentificationNumber;
        set => SetProperty(ref _motorCarrierIdentificationNumber, value);
    }

    public State? MotorCarrierIdentificationState
    {
        get => _motorCarrierIdentificationState;
        set => SetProperty(ref _motorCarrierIdentificationState, value);
    }

    [MaxLength(255)]
    public string? MotorCarrierIdentificationStateDescription
    {
        get => _motorCarrierIdentificationStateDescription;
        set => SetProperty(ref _motorCarrierIdentificationStateDescription, value);
    }

    [MaxLength(100)]
    public string? MotorCarrierName
    {
        // The carrier name and address follow the same layout as the owner address: 100-character
        // name, street and city, a State enum with description, a 50-character postal code, and
        // one unknown flag for the whole address.
        get => _motorCarrierName;
        set => SetProperty(ref _motorCarrierName, value);
    }

    public bool IsMotorCarrierNameUnknown
    {
        get => _isMotorCarrierNameUnknown;
        set => SetProperty(ref _isMotorCarrierNameUnknown, value);
    }

    [MaxLength(100)]
    public string? MotorCarrierAddressStreet
    {
        get => _motorCarrierAddressStreet;
        set => SetProperty(ref _motorCarrierAddressStreet, value);
    }

    [MaxLength(100)]
    public string? MotorCarrierAddressCity
    {
        get => _motorCarrierAddressCity;
        set => SetProperty(ref _motorCarrierAddressCity, value);
    }

    public State? MotorCarrierAddressState
    {
        get => _motorCarrierAddressState;
        set => SetProperty(ref _motorCarrierAddressState, value);
    }

    [MaxLength(255)]
    public string? MotorCarrierAddressStateDescription
    {
        get => _motorCarrierAddressStateDescription;
        set => SetProperty(ref _motorCarrierAddressStateDescription, value);
    }

    [MaxLength(50)]
    public string? MotorCarrierAddressPostalCode
    {
        get => _motorCarrierAddressPostalCode;
        set => SetProperty(ref _motorCarrierAddressPostalCode, value);
    }

    public bool IsMotorCarrierAddressUnknown
    {
        get => _isMotorCarrierAddressUnknown;
        set => SetProperty(ref _isMotorCarrierAddressUnknown, value);
    }

    [MaxLength(50)]
    public string? MotorCarrierPhoneNumber
    {
        // Same format-free 50-character string as the insurance phone number, with its own unknown
        // flag.
        get => _motorCarrierPhoneNumber;
        set => SetProperty(ref _motorCarrierPhoneNumber, value);
    }

    public bool IsMotorCarrierPhoneNumberUnknown
    {
        get => _isMotorCarrierPhoneNumberUnknown;
        set => SetProperty(ref _isMotorCarrierPhoneNumberUnknown, value);
    }

    [MaxLength(255)]
    public string? CommodityHauled
    {
        // Free text of up to 255 characters describing the cargo, plus an unknown flag.
        get => _commodityHauled;
        set => SetProperty(ref _commodityHauled, value);
    }

    public bool IsCommodityHauledUnknown
    {
        get => _isCommodityHauledUnknown;
        set => SetProperty(ref _isCommodityHauledUnknown, value);
    }

    public HazardousMaterialsPlacardStatus? HazardousMaterialsPlacardStatus
    {
        get => _hazardousMaterialsPlacardStatus;
        set => SetProperty(ref _hazardousMaterialsPlacardStatus, value);
    }

    [MaxLength(50)]
    public string? HazardousMaterialsId
    {
        // The hazardous-materials id has two flags, unknown and not applicable. Like the
        // speed-limit pair, they are independent of each other and of the id text.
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
        // The hazardous-material class and release are separate nullable enums. Neither setter
        // checks the placard status.
        get => _hazardousMaterialClass;
        set => SetProperty(ref _hazardousMaterialClass, value);
    }

    public HazardousMaterialRelease? HazardousMaterialRelease
    {
        get => _hazardousMaterialRelease;
        set => SetProperty(ref _hazardousMaterialRelease, value);
    }

    /// <summary>
    /// Why the vehicle makes the crash reportable to the FMCSA; computed by the business rules.
    /// </summary>
    public VehicleFmcsaReportability FmcsaReportability
    {
        // Unlike most enum properties here, this one is not nullable. Until something assigns it,
        // it holds the enum's default value, the member equal to 0, or 0 itself if no member has
        // that value.
        get => _fmcsaReportability;
        set => SetProperty(ref _fmcsaReportability, value);
    }

    public Driver? Driver
    {
        // The driver is a nullable reference set through SetProperty, so a vehicle may have no
        // driver object. The constructor does not attach it the way it attaches the lists.
        get => _driver;
        set => SetProperty(ref _driver, value);
    }

    /// <summary>
    /// Get-only and attached in the constructor, so every vehicle has a passenger list, possibly
    /// empty, and never null.
    /// </summary>
    public PassengerList Passengers { get; }

    /// <summary>
    /// Trailers are attached the same way as passengers: one list per vehicle, created once, and
    /// changed only through its own members.
    /// </summary>
    public VehicleTrailerList Trailers { get; }
}
