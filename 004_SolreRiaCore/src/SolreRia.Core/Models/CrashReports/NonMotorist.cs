/*
 * Records one person in the crash who was outside any motor vehicle, as a node of the crash report
 * tree. The constructor attaches a condition record and two coded lists as children, so they exist
 * from the moment the node is built. Every scalar value is stored through SetProperty. The
 * striking vehicle is kept only as a node id and is looked up in the report root's vehicles each
 * time it is read, so only the id is written out. Coded values are paired with free-text
 * descriptions for codes that need one.
 */
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace SolreRia.Core.Models.CrashReports;

/// <summary>
/// A person involved in the crash who was not in a motor vehicle (pedestrian, cyclist, ...): type, location, actions, safety equipment and condition.
/// </summary>
public class NonMotorist : Person, IHasConditionInfo
{
    private ConditionInfo _conditionInfo;
    private NonMotoristType? _type;
    private string? _typeDescription;
    private Guid? _strikingVehicleId;
    private NonMotoristActionPriorToCrash? _actionPriorToCrash;
    private string? _actionPriorToCrashDescription;
    private NonMotoristOriginOrDestination? _originOrDestination;
    private string? _contributingCircumstancesDescription;
    private NonMotoristLocation? _location;
    private string? _locationDescription;
    private string? _safetyEquipmentDescription;
    private NonMotoristInitialContactPoint? _initialContactPoint;
    private ClothingBrightness? _upperClothingBrightness;
    private ClothingBrightness? _lowerClothingBrightness;

    /// <summary>
    /// Each child is passed through AttachChild and its return value is stored.
    /// ContributingCircumstances and SafetyEquipment are get-only, so the lists set here are the
    /// ones the node keeps; later changes alter their contents, never the lists themselves.
    /// </summary>
    public NonMotorist()
    {
        _conditionInfo = AttachChild(new ConditionInfo());
        ContributingCircumstances = AttachChild(new NonMotoristContributingCircumstanceList());
        SafetyEquipment = AttachChild(new NonMotoristSafetyEquipmentList());
    }

    /// <summary>
    /// The non-motorist's number in the report: its position in the report's non-motorists, from 1.
    /// </summary>
    [JsonIgnore]
    public int Number => Index + 1;

    /// <summary>
    /// Unlike the two lists, the condition record has a setter and can be replaced. The instance
    /// built in the constructor is the one present until that happens.
    /// </summary>
    public ConditionInfo ConditionInfo
    {
        get => _conditionInfo;
        set => SetProperty(ref _conditionInfo, value);
    }

    public NonMotoristType? Type
    {
        get => _type;
        set => SetProperty(ref _type, value);
    }

    /// <summary>
    /// MaxLength is a data annotation that validation reads; this accessor only hands the value to
    /// SetProperty.
    /// </summary>
    [MaxLength(255)]
    public string? TypeDescription
    {
        get => _typeDescription;
        set => SetProperty(ref _typeDescription, value);
    }

    /// <summary>
    /// The node id of the vehicle that struck the non-motorist.
    /// </summary>
    public Guid? StrikingVehicleId
    {
        // Only the id is stored here. An id that matches no vehicle is accepted, and
        // StrikingVehicle then reads as null.
        get => _strikingVehicleId;
        // StrikingVehicle reads this value again on every access and searches Root.Vehicles in
        // order for a matching NodeId. It yields null when no id is set, when the node has no root
        // yet, or when no vehicle matches. A vehicle removed later leaves this id in place.
        set => SetProperty(ref _strikingVehicleId, value);
    }

    /// <summary>
    /// The report's vehicle whose node id is <see cref="StrikingVehicleId"/>; null when there is none.
    /// </summary>
    [JsonIgnore]
    public Vehicle? StrikingVehicle => StrikingVehicleId.HasValue ? Root?.Vehicles.FirstOrDefault(vehicle => vehicle.NodeId == StrikingVehicleId) : null;

    public NonMotoristActionPriorToCrash? ActionPriorToCrash
    {
        get => _actionPriorToCrash;
        set => SetProperty(ref _actionPriorToCrash, value);
    }

    [MaxLength(255)]
    public string? ActionPriorToCrashDescription
    {
        get => _actionPriorToCrashDescription;
        set => SetProperty(ref _actionPriorToCrashDescription, value);
    }

    public NonMotoristOriginOrDestination? OriginOrDestination
    {
        get => _originOrDestination;
        set => SetProperty(ref _originOrDestination, value);
    }

    /// <summary>
    /// The codes go in this list, and ContributingCircumstancesDescription holds any text that
    /// those codes need.
    /// </summary>
    public NonMotoristContributingCircumstanceList ContributingCircumstances { get; }

    [MaxLength(255)]
    public string? ContributingCircumstancesDescription
    {
        get => _contributingCircumstancesDescription;
        set => SetProperty(ref _contributingCircumstancesDescription, value);
    }

    /// <summary>
    /// Where the non-motorist was at the time of the crash.
    /// </summary>
    public NonMotoristLocation? Location
    {
        get => _location;
        set => SetProperty(ref _location, value);
    }

    [MaxLength(255)]
    public string? LocationDescription
    {
        get => _locationDescription;
        set => SetProperty(ref _locationDescription, value);
    }

    /// <summary>
    /// SafetyEquipment follows the same pattern: a list set in the constructor, with
    /// SafetyEquipmentDescription for codes that need text.
    /// </summary>
    public NonMotoristSafetyEquipmentList SafetyEquipment { get; }

    [MaxLength(255)]
    public string? SafetyEquipmentDescription
    {
        get => _safetyEquipmentDescription;
        set => SetProperty(ref _safetyEquipmentDescription, value);
    }

    public NonMotoristInitialContactPoint? InitialContactPoint
    {
        get => _initialContactPoint;
        set => SetProperty(ref _initialContactPoint, value);
    }

    /// <summary>
    /// Upper and lower clothing brightness are separate nullable values, so either one can be
    /// recorded without the other.
    /// </summary>
    public ClothingBrightness? UpperClothingBrightness
    {
        get => _upperClothingBrightness;
        set => SetProperty(ref _upperClothingBrightness, value);
    }

    public ClothingBrightness? LowerClothingBrightness
    {
        get => _lowerClothingBrightness;
        set => SetProperty(ref _lowerClothingBrightness, value);
    }
}
