/*
 * Holds one crash report as a tree rooted at CrashReport, a DocumentRoot<CrashReport>. Each single
 * fact lives in a private field behind a property whose setter calls the base class's SetProperty.
 * The repeating parts (vehicles, non-motorists, property, trains, witnesses, weather,
 * circumstances, diagrams, attachments) are child lists that the constructor creates once and
 * attaches with AttachChild. Each event moment is kept as a date plus a separate time of day, and
 * Combine merges the two only when they are read. EnumeratePersons walks the vehicle,
 * non-motorist, train and witness lists in a fixed order to yield the report's people.
 */
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace SolreRia.Core.Models.CrashReports;

/// <summary>
/// A crash report: the crash, where and when it happened, the vehicles, persons, trains and property involved, the diagrams and the attachments.
/// </summary>
public class CrashReport : DocumentRoot<CrashReport>
{
    /// <summary>
    /// Every new instance starts with its own fresh Guid, so a report built in code has an id at
    /// once. When a stored report is read back with Newtonsoft and its JSON holds NodeId, the
    /// public setter replaces this value with the stored one.
    /// </summary>
    private Guid _nodeId = Guid.NewGuid();
    private string? _readableId;
    private string? _localCaseNumber;
    private string? _localCaseReferenceNumber;
    private string? _stateCaseNumber;
    private string? _stateCaseId;
    /// <summary>
    /// A non-nullable Guid, so it holds Guid.Empty until an agency is assigned. _creatorUserId
    /// behaves the same way until a creator is set.
    /// </summary>
    private Guid _agencyId;
    private string? _agencyCode;
    private string? _agencyName;
    private string? _agencyDivision;
    private string? _troopRegion;
    private Guid _creatorUserId;
    private string? _creatorUsername;
    private string? _modifierSignature;
    private string? _investigatingOfficerRank;
    private string? _investigatingOfficerFirstName;
    private string? _investigatingOfficerMiddleName;
    private string? _investigatingOfficerLastName;
    private string? _investigatingOfficerNameSuffix;
    private string? _investigatingOfficerId;
    /// <summary>
    /// Every event moment from here to the completion time is split into a DateTime? date and a
    /// Time? time of day. Each half can be set or cleared alone, because nothing is merged until a
    /// combined property is read.
    /// </summary>
    private DateTime? _crashDate;
    private Time? _crashTime;
    private DateTime? _policeNotificationDate;
    private Time? _policeNotificationTime;
    private DateTime? _policeArrivalDate;
    private Time? _policeArrivalTime;
    private DateTime? _roadwayClearanceDate;
    private Time? _roadwayClearanceTime;
    private DateTime? _onSceneInvestigationCompletionDate;
    private Time? _onSceneInvestigationCompletionTime;
    private Parish? _parish;
    private City? _city;
    /// <summary>
    /// A decimal stores the coordinate digits exactly as given, with no binary rounding. This class
    /// applies no range check to it or to _longitude, and does not require that both are set.
    /// </summary>
    private decimal? _latitude;
    private decimal? _longitude;
    private LocationSource? _locationSource;
    private decimal? _milepoint;
    private string? _internalRouteId;
    private Highway? _highway;
    private string? _roadNumber;
    private string? _roadName;
    private string? _roadType;
    private RoadClassification? _roadClassification;
    private RoadSubtype? _roadSubtype;
    /// <summary>
    /// The plain bools here and further down (_isDistanceFromIntersectionNotApplicable,
    /// _secondaryCrash, _photosTaken, _videosTaken) start false and have no unknown state, unlike
    /// the nullable enum fields around them.
    /// </summary>
    private bool _isIntersection;
    private string? _intersectingRoadName;
    private string? _intersectingRoadType;
    private decimal? _distanceFromIntersection;
    private DistanceUnit? _distanceFromIntersectionUnit;
    private bool _isDistanceFromIntersectionNotApplicable;
    private DirectionFromIntersection? _directionFromIntersection;
    private PropertyOwnership? _propertyOwnership;
    private TrafficwayCharacteristics? _trafficwayCharacteristics;
    private TrafficFlowDirection? _trafficFlowDirection;
    private IntersectionApproach? _intersectionApproach;
    private IntersectionGeometry? _intersectionGeometry;
    private IntersectionTrafficControl? _intersectionTrafficControl;
    private CrashSeverity? _crashSeverity;
    private VehicleEvent? _firstHarmfulEvent;
    private string? _firstHarmfulEventDescription;
    private VehicleEventLocation? _firstHarmfulEventLocation;
    private CrashManner? _crashManner;
    private string? _crashMannerDescription;
    private JunctionLocation? _junctionLocation;
    private string? _junctionLocationDescription;
    private ContributingFactor? _primaryContributingFactor;
    private ContributingFactor? _secondaryContributingFactor;
    private SchoolBusRelation? _schoolBusRelation;
    private bool _secondaryCrash;
    private bool _photosTaken;
    private bool _videosTaken;
    private AlcoholInvolvement? _alcoholInvolvement;
    private DrugInvolvement? _drugInvolvement;
    /// <summary>
    /// Unlike its neighbouring enum fields, this one is not nullable. A new report therefore starts
    /// at the enum's default (zero) member, not null, and consumers cannot tell "not yet computed"
    /// from that member.
    /// </summary>
    private CrashFmcsaReportability _fmcsaReportability;
    private LightCondition? _lightCondition;
    private string? _lightConditionDescription;
    private RoadwaySurfaceCondition? _roadwaySurfaceCondition;
    private string? _roadwaySurfaceConditionDescription;
    private string? _weatherConditionsDescription;
    private string? _roadwayEnvironmentalContributingCircumstancesDescription;
    private WorkZoneRelation? _workZoneRelation;
    private WorkZoneLocation? _workZoneLocation;
    private WorkZoneType? _workZoneType;
    private string? _workZoneTypeDescription;
    private WorkZoneCircumstance? _workZoneCircumstance;
    private string? _workZoneCircumstanceDescription;
    private WorkerPresence? _workerPresence;
    private LawEnforcementPresence? _lawEnforcementPresence;
    private string? _narrative;
    /// <summary>
    /// This field and _lastUpdatedWithVersion are plain stored values here. Nothing in this class
    /// assigns them apart from their setters.
    /// </summary>
    private DateTime? _updateTimestamp;
    private Version? _lastUpdatedWithVersion;

    /// <summary>
    /// Creates and attaches all nine child lists before the object is handed to anyone. The list
    /// properties are get-only, so these instances stay the report's lists for its whole life, and
    /// callers must add to or clear them rather than replace them.
    /// </summary>
    public CrashReport()
    {
        // AttachChild returns the list it was given, so each child can be attached and stored in
        // its property in a single statement.
        Vehicles = AttachChild(new VehicleList());
        NonMotorists = AttachChild(new NonMotoristList());
        DamagedNonVehicularProperty = AttachChild(new NonVehicularPropertyList());
        Trains = AttachChild(new TrainList());
        Witnesses = AttachChild(new WitnessList());
        WeatherConditions = AttachChild(new WeatherConditionList());
        RoadwayEnvironmentalContributingCircumstances = AttachChild(new RoadwayEnvironmentalContributingCircumstanceList());
        Diagrams = AttachChild(new DiagramList());
        Attachments = AttachChild(new AttachmentList());
    }

    /// <summary>
    /// The report's status (approval, revisions, owner, ...), stored beside the report rather than in its JSON; a new report's is pending.
    /// </summary>
    [JsonIgnore]
    public CrashReportStatus Status { get; set; } = new();

    /// <summary>
    /// The revision of the report this document holds.
    /// </summary>
    public int Revision { get; set; }

    /// <summary>
    /// Identifies the report's root node, as the reviewers' notes name the nodes they are about (a new one for a new report).
    /// </summary>
    public Guid NodeId
    {
        get => _nodeId;
        // Like every field-backed setter in this class, this one goes through SetProperty rather
        // than assigning the field. Writing a field directly would skip whatever the base class
        // does when a value changes, so new properties should follow the same pattern.
        set => SetProperty(ref _nodeId, value);
    }

    /// <summary>
    /// The report's id as people read it (printed on the LUCR).
    /// </summary>
    public string? ReadableId
    {
        get => _readableId;
        set => SetProperty(ref _readableId, value);
    }

    /// <summary>
    /// The attribute only declares a 50-character limit, which is checked where DataAnnotations
    /// validation runs. Other strings here carry 100 or 255, and some, such as ReadableId,
    /// StateCaseId and Narrative, carry no limit.
    /// </summary>
    [MaxLength(50)]
    public string? LocalCaseNumber
    {
        get => _localCaseNumber;
        set => SetProperty(ref _localCaseNumber, value);
    }

    [MaxLength(50)]
    public string? LocalCaseReferenceNumber
    {
        get => _localCaseReferenceNumber;
        set => SetProperty(ref _localCaseReferenceNumber, value);
    }

    [MaxLength(50)]
    public string? StateCaseNumber
    {
        get => _stateCaseNumber;
        set => SetProperty(ref _stateCaseNumber, value);
    }

    /// <summary>
    /// The id the state gives the crash case (its 4th and 5th digits are the year, as the download command reads them).
    /// </summary>
    public string? StateCaseId
    {
        get => _stateCaseId;
        set => SetProperty(ref _stateCaseId, value);
    }

    /// <summary>
    /// The agency responsible for the report.
    /// </summary>
    public Guid AgencyId
    {
        // This stores only the agency's Guid. AgencyCode, AgencyName and AgencyDivision are
        // separate copies that this class does not derive from it or keep in step with it.
        get => _agencyId;
        set => SetProperty(ref _agencyId, value);
    }

    [MaxLength(50)]
    public string? AgencyCode
    {
        get => _agencyCode;
        set => SetProperty(ref _agencyCode, value);
    }

    [MaxLength(100)]
    public string? AgencyName
    {
        get => _agencyName;
        set => SetProperty(ref _agencyName, value);
    }

    [MaxLength(100)]
    public string? AgencyDivision
    {
        get => _agencyDivision;
        set => SetProperty(ref _agencyDivision, value);
    }

    [MaxLength(50)]
    public string? TroopRegion
    {
        get => _troopRegion;
        set => SetProperty(ref _troopRegion, value);
    }

    /// <summary>
    /// The user who created the report.
    /// </summary>
    public Guid CreatorUserId
    {
        // This is the creator's Guid, and CreatorUsername is stored beside it separately. The
        // printed creator signature lives in CrashReportStatus, not here.
        get => _creatorUserId;
        set => SetProperty(ref _creatorUserId, value);
    }

    [MaxLength(50)]
    public string? CreatorUsername
    {
        get => _creatorUsername;
        set => SetProperty(ref _creatorUsername, value);
    }

    /// <summary>
    /// The signature (printed name) of the user who last modified the report.
    /// </summary>
    [MaxLength(100)]
    public string? ModifierSignature
    {
        get => _modifierSignature;
        set => SetProperty(ref _modifierSignature, value);
    }

    [MaxLength(50)]
    public string? InvestigatingOfficerRank
    {
        // The investigating officer's rank, name parts and id are stored here as separate free
        // strings. Unlike Driver.FullName, nothing in this class joins them into one name.
        get => _investigatingOfficerRank;
        set => SetProperty(ref _investigatingOfficerRank, value);
    }

    [MaxLength(100)]
    public string? InvestigatingOfficerFirstName
    {
        get => _investigatingOfficerFirstName;
        set => SetProperty(ref _investigatingOfficerFirstName, value);
    }

    [MaxLength(100)]
    public string? InvestigatingOfficerMiddleName
    {
        get => _investigatingOfficerMiddleName;
        set => SetProperty(ref _investigatingOfficerMiddleName, value);
    }

    [MaxLength(100)]
    public string? InvestigatingOfficerLastName
    {
        get => _investigatingOfficerLastName;
        set => SetProperty(ref _investigatingOfficerLastName, value);
    }

    [MaxLength(50)]
    public string? InvestigatingOfficerNameSuffix
    {
        get => _investigatingOfficerNameSuffix;
        set => SetProperty(ref _investigatingOfficerNameSuffix, value);
    }

    [MaxLength(50)]
    public string? InvestigatingOfficerId
    {
        get => _investigatingOfficerId;
        set => SetProperty(ref _investigatingOfficerId, value);
    }

    /// <summary>
    /// The day of the crash (its time of day is <see cref="CrashTime" />).
    /// </summary>
    public DateTime? CrashDate
    {
        // This value may carry a time of day of its own, but CrashDateTime ignores that part and
        // takes the time only from CrashTime.
        get => _crashDate;
        set => SetProperty(ref _crashDate, value);
    }

    /// <summary>
    /// Combine reads only this value's Hours and Minutes when it builds CrashDateTime.
    /// </summary>
    public Time? CrashTime
    {
        get => _crashTime;
        set => SetProperty(ref _crashTime, value);
    }

    /// <summary>
    /// <see cref="CrashDate" /> at <see cref="CrashTime" />; null unless both are known.
    /// </summary>
    [JsonIgnore]
    public DateTime? CrashDateTime => Combine(CrashDate, CrashTime);

    /// <summary>
    /// This follows the same date and time-of-day split as the crash moment.
    /// PoliceNotificationDateTime is computed from the pair on each read and is never stored in the
    /// JSON.
    /// </summary>
    public DateTime? PoliceNotificationDate
    {
        get => _policeNotificationDate;
        set => SetProperty(ref _policeNotificationDate, value);
    }

    public Time? PoliceNotificationTime
    {
        get => _policeNotificationTime;
        set => SetProperty(ref _policeNotificationTime, value);
    }

    /// <summary>
    /// <see cref="PoliceNotificationDate" /> at <see cref="PoliceNotificationTime" />; null unless both are known.
    /// </summary>
    [JsonIgnore]
    public DateTime? PoliceNotificationDateTime => Combine(PoliceNotificationDate, PoliceNotificationTime);

    /// <summary>
    /// Arrival, clearance and on-scene completion use the same pattern. This class has no check
    /// that the moments come in order, so arrival can be stored as earlier than notification.
    /// </summary>
    public DateTime? PoliceArrivalDate
    {
        get => _policeArrivalDate;
        set => SetProperty(ref _policeArrivalDate, value);
    }

    public Time? PoliceArrivalTime
    {
        get => _policeArrivalTime;
        set => SetProperty(ref _policeArrivalTime, value);
    }

    /// <summary>
    /// <see cref="PoliceArrivalDate" /> at <see cref="PoliceArrivalTime" />; null unless both are known.
    /// </summary>
    [JsonIgnore]
    public DateTime? PoliceArrivalDateTime => Combine(PoliceArrivalDate, PoliceArrivalTime);

    public DateTime? RoadwayClearanceDate
    {
        get => _roadwayClearanceDate;
        set => SetProperty(ref _roadwayClearanceDate, value);
    }

    public Time? RoadwayClearanceTime
    {
        get => _roadwayClearanceTime;
        set => SetProperty(ref _roadwayClearanceTime, value);
    }

    /// <summary>
    /// <see cref="RoadwayClearanceDate" /> at <see cref="RoadwayClearanceTime" />; null unless both are known.
    /// </summary>
    [JsonIgnore]
    public DateTime? RoadwayClearanceDateTime => Combine(RoadwayClearanceDate, RoadwayClearanceTime);

    public DateTime? OnSceneInvestigationCompletionDate
    {
        get => _onSceneInvestigationCompletionDate;
        set => SetProperty(ref _onSceneInvestigationCompletionDate, value);
    }

    public Time? OnSceneInvestigationCompletionTime
    {
        get => _onSceneInvestigationCompletionTime;
        set => SetProperty(ref _onSceneInvestigationCompletionTime, value);
    }

    /// <summary>
    /// <see cref="OnSceneInvestigationCompletionDate" /> at <see cref="OnSceneInvestigationCompletionTime" />; null unless both are known.
    /// </summary>
    [JsonIgnore]
    public DateTime? OnSceneInvestigationCompletionDateTime => Combine(OnSceneInvestigationCompletionDate, OnSceneInvestigationCompletionTime);

    /// <summary>
    /// Parish and City are independent nullable references, and nothing here checks that the city
    /// belongs to the parish.
    /// </summary>
    public Parish? Parish
    {
        get => _parish;
        set => SetProperty(ref _parish, value);
    }

    public City? City
    {
        get => _city;
        set => SetProperty(ref _city, value);
    }

    public decimal? Latitude
    {
        get => _latitude;
        set => SetProperty(ref _latitude, value);
    }

    public decimal? Longitude
    {
        get => _longitude;
        set => SetProperty(ref _longitude, value);
    }

    public LocationSource? LocationSource
    {
        get => _locationSource;
        set => SetProperty(ref _locationSource, value);
    }

    /// <summary>
    /// Milepoint is stored as given, next to InternalRouteId and Highway. This class does not work
    /// out any one of them from the others.
    /// </summary>
    public decimal? Milepoint
    {
        get => _milepoint;
        set => SetProperty(ref _milepoint, value);
    }

    [MaxLength(50)]
    public string? InternalRouteId
    {
        get => _internalRouteId;
        set => SetProperty(ref _internalRouteId, value);
    }

    public Highway? Highway
    {
        get => _highway;
        set => SetProperty(ref _highway, value);
    }

    [MaxLength(50)]
    public string? RoadNumber
    {
        get => _roadNumber;
        set => SetProperty(ref _roadNumber, value);
    }

    [MaxLength(100)]
    public string? RoadName
    {
        get => _roadName;
        set => SetProperty(ref _roadName, value);
    }

    [MaxLength(50)]
    public string? RoadType
    {
        get => _roadType;
        set => SetProperty(ref _roadType, value);
    }

    public RoadClassification? RoadClassification
    {
        get => _roadClassification;
        set => SetProperty(ref _roadClassification, value);
    }

    public RoadSubtype? RoadSubtype
    {
        get => _roadSubtype;
        set => SetProperty(ref _roadSubtype, value);
    }

    /// <summary>
    /// Nothing in this class ties IntersectingRoadName, IntersectingRoadType or the intersection
    /// distance and direction fields to this flag. They keep whatever values they hold whether the
    /// flag is true or false.
    /// </summary>
    public bool IsIntersection
    {
        get => _isIntersection;
        set => SetProperty(ref _isIntersection, value);
    }

    [MaxLength(100)]
    public string? IntersectingRoadName
    {
        get => _intersectingRoadName;
        set => SetProperty(ref _intersectingRoadName, value);
    }

    [MaxLength(50)]
    public string? IntersectingRoadType
    {
        get => _intersectingRoadType;
        set => SetProperty(ref _intersectingRoadType, value);
    }

    /// <summary>
    /// The number has no unit of its own and must be read together with
    /// DistanceFromIntersectionUnit. That unit's Abbreviation extension gives "ft" for Feet, "mi"
    /// for Miles and null when no unit is set.
    /// </summary>
    public decimal? DistanceFromIntersection
    {
        get => _distanceFromIntersection;
        set => SetProperty(ref _distanceFromIntersection, value);
    }

    public DistanceUnit? DistanceFromIntersectionUnit
    {
        get => _distanceFromIntersectionUnit;
        set => SetProperty(ref _distanceFromIntersectionUnit, value);
    }

    /// <summary>
    /// This is a separate flag and does not clear DistanceFromIntersection or its unit. A report
    /// can hold a distance and still be marked not applicable.
    /// </summary>
    public bool IsDistanceFromIntersectionNotApplicable
    {
        get => _isDistanceFromIntersectionNotApplicable;
        set => SetProperty(ref _isDistanceFromIntersectionNotApplicable, value);
    }

    public DirectionFromIntersection? DirectionFromIntersection
    {
        get => _directionFromIntersection;
        set => SetProperty(ref _directionFromIntersection, value);
    }

    public PropertyOwnership? PropertyOwnership
    {
        get => _propertyOwnership;
        set => SetProperty(ref _propertyOwnership, value);
    }

    public TrafficwayCharacteristics? TrafficwayCharacteristics
    {
        get => _trafficwayCharacteristics;
        set => SetProperty(ref _trafficwayCharacteristics, value);
    }

    public TrafficFlowDirection? TrafficFlowDirection
    {
        get => _trafficFlowDirection;
        set => SetProperty(ref _trafficFlowDirection, value);
    }

    public IntersectionApproach? IntersectionApproach
    {
        get => _intersectionApproach;
        set => SetProperty(ref _intersectionApproach, value);
    }

    public IntersectionGeometry? IntersectionGeometry
    {
        get => _intersectionGeometry;
        set => SetProperty(ref _intersectionGeometry, value);
    }

    public IntersectionTrafficControl? IntersectionTrafficControl
    {
        get => _intersectionTrafficControl;
        set => SetProperty(ref _intersectionTrafficControl, value);
    }

    public CrashSeverity? CrashSeverity
    {
        get => _crashSeverity;
        set => SetProperty(ref _crashSeverity, value);
    }

    /// <summary>
    /// Each coded value with a matching ...Description string stores the two independently; this
    /// covers manner, junction, light, surface, work zone type and work zone circumstance. Changing
    /// the code does not clear the text.
    /// </summary>
    public VehicleEvent? FirstHarmfulEvent
    {
        get => _firstHarmfulEvent;
        set => SetProperty(ref _firstHarmfulEvent, value);
    }

    [MaxLength(255)]
    public string? FirstHarmfulEventDescription
    {
        get => _firstHarmfulEventDescription;
        set => SetProperty(ref _firstHarmfulEventDescription, value);
    }

    public VehicleEventLocation? FirstHarmfulEventLocation
    {
        get => _firstHarmfulEventLocation;
        set => SetProperty(ref _firstHarmfulEventLocation, value);
    }

    public CrashManner? CrashManner
    {
        get => _crashManner;
        set => SetProperty(ref _crashManner, value);
    }

    [MaxLength(255)]
    public string? CrashMannerDescription
    {
        get => _crashMannerDescription;
        set => SetProperty(ref _crashMannerDescription, value);
    }

    public JunctionLocation? JunctionLocation
    {
        get => _junctionLocation;
        set => SetProperty(ref _junctionLocation, value);
    }

    [MaxLength(255)]
    public string? JunctionLocationDescription
    {
        get => _junctionLocationDescription;
        set => SetProperty(ref _junctionLocationDescription, value);
    }

    /// <summary>
    /// The primary and secondary factors share the ContributingFactor enum, and nothing here stops
    /// both from holding the same value.
    /// </summary>
    public ContributingFactor? PrimaryContributingFactor
    {
        get => _primaryContributingFactor;
        set => SetProperty(ref _primaryContributingFactor, value);
    }

    public ContributingFactor? SecondaryContributingFactor
    {
        get => _secondaryContributingFactor;
        set => SetProperty(ref _secondaryContributingFactor, value);
    }

    public SchoolBusRelation? SchoolBusRelation
    {
        get => _schoolBusRelation;
        set => SetProperty(ref _schoolBusRelation, value);
    }

    /// <summary>
    /// This flag, PhotosTaken and VideosTaken are plain bools. Any evidence recorded in Attachments
    /// or Diagrams does not set them.
    /// </summary>
    public bool SecondaryCrash
    {
        get => _secondaryCrash;
        set => SetProperty(ref _secondaryCrash, value);
    }

    public bool PhotosTaken
    {
        get => _photosTaken;
        set => SetProperty(ref _photosTaken, value);
    }

    public bool VideosTaken
    {
        get => _videosTaken;
        set => SetProperty(ref _videosTaken, value);
    }

    /// <summary>
    /// Whether alcohol was involved; set by the business rules from the persons' conditions.
    /// </summary>
    public AlcoholInvolvement? AlcoholInvolvement
    {
        // The setter accepts any value, and this class does not derive the value from the persons
        // itself.
        get => _alcoholInvolvement;
        set => SetProperty(ref _alcoholInvolvement, value);
    }

    /// <summary>
    /// Whether drugs were involved; set by the business rules from the persons' conditions.
    /// </summary>
    public DrugInvolvement? DrugInvolvement
    {
        get => _drugInvolvement;
        set => SetProperty(ref _drugInvolvement, value);
    }

    /// <summary>
    /// Why the crash is reportable to the FMCSA; computed by the business rules.
    /// </summary>
    public CrashFmcsaReportability FmcsaReportability
    {
        get => _fmcsaReportability;
        set => SetProperty(ref _fmcsaReportability, value);
    }

    public LightCondition? LightCondition
    {
        get => _lightCondition;
        set => SetProperty(ref _lightCondition, value);
    }

    [MaxLength(255)]
    public string? LightConditionDescription
    {
        get => _lightConditionDescription;
        set => SetProperty(ref _lightConditionDescription, value);
    }

    public RoadwaySurfaceCondition? RoadwaySurfaceCondition
    {
        get => _roadwaySurfaceCondition;
        set => SetProperty(ref _roadwaySurfaceCondition, value);
    }

    [MaxLength(255)]
    public string? RoadwaySurfaceConditionDescription
    {
        get => _roadwaySurfaceConditionDescription;
        set => SetProperty(ref _roadwaySurfaceConditionDescription, value);
    }

    /// <summary>
    /// This is stored apart from the WeatherConditions child list, and nothing in this class keeps
    /// the text and the list in step.
    /// </summary>
    [MaxLength(255)]
    public string? WeatherConditionsDescription
    {
        get => _weatherConditionsDescription;
        set => SetProperty(ref _weatherConditionsDescription, value);
    }

    [MaxLength(255)]
    public string? RoadwayEnvironmentalContributingCircumstancesDescription
    {
        get => _roadwayEnvironmentalContributingCircumstancesDescription;
        set => SetProperty(ref _roadwayEnvironmentalContributingCircumstancesDescription, value);
    }

    /// <summary>
    /// The work zone fields are stored independently, and nothing here clears the location, type or
    /// presence fields when WorkZoneRelation changes.
    /// </summary>
    public WorkZoneRelation? WorkZoneRelation
    {
        get => _workZoneRelation;
        set => SetProperty(ref _workZoneRelation, value);
    }

    public WorkZoneLocation? WorkZoneLocation
    {
        get => _workZoneLocation;
        set => SetProperty(ref _workZoneLocation, value);
    }

    public WorkZoneType? WorkZoneType
    {
        get => _workZoneType;
        set => SetProperty(ref _workZoneType, value);
    }

    [MaxLength(255)]
    public string? WorkZoneTypeDescription
    {
        get => _workZoneTypeDescription;
        set => SetProperty(ref _workZoneTypeDescription, value);
    }

    public WorkZoneCircumstance? WorkZoneCircumstance
    {
        get => _workZoneCircumstance;
        set => SetProperty(ref _workZoneCircumstance, value);
    }

    [MaxLength(255)]
    public string? WorkZoneCircumstanceDescription
    {
        get => _workZoneCircumstanceDescription;
        set => SetProperty(ref _workZoneCircumstanceDescription, value);
    }

    public WorkerPresence? WorkerPresence
    {
        get => _workerPresence;
        set => SetProperty(ref _workerPresence, value);
    }

    public LawEnforcementPresence? LawEnforcementPresence
    {
        get => _lawEnforcementPresence;
        set => SetProperty(ref _lawEnforcementPresence, value);
    }

    /// <summary>
    /// This has no MaxLength, unlike the other free-text fields, so DataAnnotations validation puts
    /// no length limit on it.
    /// </summary>
    public string? Narrative
    {
        get => _narrative;
        set => SetProperty(ref _narrative, value);
    }

    /// <summary>
    /// When the report last changed; set by the business rules.
    /// </summary>
    public DateTime? UpdateTimestamp
    {
        get => _updateTimestamp;
        set => SetProperty(ref _updateTimestamp, value);
    }

    /// <summary>
    /// The version of the program that last changed the report; set by the business rules.
    /// </summary>
    public Version? LastUpdatedWithVersion
    {
        get => _lastUpdatedWithVersion;
        set => SetProperty(ref _lastUpdatedWithVersion, value);
    }

    /// <summary>
    /// This list is get-only and set once in the constructor. EnumeratePersons reads each vehicle's
    /// Driver and Passengers from it.
    /// </summary>
    public VehicleList Vehicles { get; }

    public NonMotoristList NonMotorists { get; }

    public NonVehicularPropertyList DamagedNonVehicularProperty { get; }

    /// <summary>
    /// EnumeratePersons reads each train's Engineer, Conductor and Passengers from this list.
    /// </summary>
    public TrainList Trains { get; }

    public WitnessList Witnesses { get; }

    public WeatherConditionList WeatherConditions { get; }

    public RoadwayEnvironmentalContributingCircumstanceList RoadwayEnvironmentalContributingCircumstances { get; }

    /// <summary>
    /// Each Diagram's Number is computed as Index + 1 when it is read, not stored. The number
    /// therefore follows whatever Index the diagram has at that moment.
    /// </summary>
    public DiagramList Diagrams { get; }

    public AttachmentList Attachments { get; }

    /// <summary>
    /// The moment whose reference data the report uses: its <see cref="DocumentRoot{TRoot}.ReferenceDataEpoch" />, or today's when it has none.
    /// </summary>
    [JsonIgnore]
    public DateTime ReferenceDataEffectiveTimestamp => ReferenceDataEpoch ?? DateTime.Today;

    /// <summary>
    /// Enumerates every person of the report: each vehicle's driver and passengers, the non-motorists, each train's engineer, conductor
    /// and passengers, and the witnesses.
    /// </summary>
    public IEnumerable<Person> EnumeratePersons()
    {
        // This is an iterator, so nothing runs until the caller enumerates it. Each list is read
        // only when the walk reaches it, so the caller sees the lists as they stand at that point.
        // Drivers and passengers come out vehicle by vehicle, before any non-motorist.
        foreach (var vehicle in Vehicles)
        {
            // A vehicle may have no driver. For example, a vehicle with no driver and two
            // passengers yields just the two passengers.
            if (vehicle.Driver != null)
            {
                yield return vehicle.Driver;
            }

            foreach (var passenger in vehicle.Passengers)
            {
                yield return passenger;
            }
        }

        // Non-motorists are yielded directly as Person values, and the witnesses below are yielded
        // the same way.
        foreach (var nonMotorist in NonMotorists)
        {
            yield return nonMotorist;
        }

        foreach (var train in Trains)
        {
            // Engineer and conductor are each optional. A train that has neither still yields its
            // passengers.
            if (train.Engineer != null)
            {
                yield return train.Engineer;
            }

            if (train.Conductor != null)
            {
                yield return train.Conductor;
            }

            foreach (var passenger in train.Passengers)
            {
                yield return passenger;
            }
        }

        foreach (var witness in Witnesses)
        {
            yield return witness;
        }
    }

    /// <summary>
    /// Builds every combined moment in this class, such as CrashDateTime and PoliceArrivalDateTime,
    /// from a date and a separate time of day.
    /// </summary>
    private static DateTime? Combine(DateTime? date, Time? time)
    {
        // If either half is missing, the result is null, not a partial value.
        if (!date.HasValue || !time.HasValue)
        {
            return null;
        }

        // The .Date call drops any time of day already on the date, then the Time's Hours and
        // Minutes are added. For example, a date holding 08:30 with a Time of 14 h 5 min gives
        // that day at 14:05, not 22:35. Hours of 24 or more roll over into the next day through
        // AddHours.
        return date.Value.Date.AddHours(time.Value.Hours).AddMinutes(time.Value.Minutes);
    }
}
