/*
 * Records one piece of damaged property other than a vehicle, with its type, damage severity and
 * owner contact details, as a node of the crash report. It has no children. Every field is a plain
 * value stored through SetProperty, and Number is derived from the node's index rather than
 * stored. The owner's address repeats the fields of IPersonAddress, but the class does not
 * implement that interface. Code written against IPersonAddress therefore does not reach these
 * fields.
 */
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace SolreRia.Core.Models.CrashReports;

/// <summary>
/// Property other than vehicles that was damaged in the crash, and its owner.
/// </summary>
public class NonVehicularProperty : DocumentNode<CrashReport>
{
    private NonVehicularPropertyType? _propertyType;
    private string? _propertyTypeDescription;
    private NonVehicularPropertyDamageSeverity? _damageSeverity;
    private string? _ownerName;
    private bool _isOwnerNameUnknown;
    private string? _ownerPhoneNumber;
    private bool _isOwnerPhoneNumberUnknown;
    private string? _ownerAddressStreet;
    private string? _ownerAddressCity;
    private State? _ownerAddressState;
    private string? _ownerAddressStateDescription;
    private string? _ownerAddressPostalCode;
    private bool _isOwnerAddressUnknown;

    /// <summary>
    /// The property's number in the report: its position in the report's damaged non-vehicular property, from 1.
    /// </summary>
    [JsonIgnore]
    public int Number => Index + 1;

    public NonVehicularPropertyType? PropertyType
    {
        get => _propertyType;
        set => SetProperty(ref _propertyType, value);
    }

    [MaxLength(255)]
    public string? PropertyTypeDescription
    {
        get => _propertyTypeDescription;
        set => SetProperty(ref _propertyTypeDescription, value);
    }

    public NonVehicularPropertyDamageSeverity? DamageSeverity
    {
        get => _damageSeverity;
        set => SetProperty(ref _damageSeverity, value);
    }

    [MaxLength(100)]
    public string? OwnerName
    {
        get => _ownerName;
        set => SetProperty(ref _ownerName, value);
    }

    /// <summary>
    /// Each Unknown flag is stored apart from its value, and setting it does not clear OwnerName.
    /// The flag is what tells a name marked unknown apart from one that was never entered, since
    /// both leave OwnerName null.
    /// </summary>
    public bool IsOwnerNameUnknown
    {
        get => _isOwnerNameUnknown;
        set => SetProperty(ref _isOwnerNameUnknown, value);
    }

    [MaxLength(50)]
    public string? OwnerPhoneNumber
    {
        get => _ownerPhoneNumber;
        set => SetProperty(ref _ownerPhoneNumber, value);
    }

    public bool IsOwnerPhoneNumberUnknown
    {
        get => _isOwnerPhoneNumberUnknown;
        set => SetProperty(ref _isOwnerPhoneNumberUnknown, value);
    }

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

    /// <summary>
    /// Holds text for OwnerAddressState when the chosen state code needs a description. It allows
    /// 255 characters, against 50 or 100 for the other address parts.
    /// </summary>
    [MaxLength(255)]
    public string? OwnerAddressStateDescription
    {
        get => _ownerAddressStateDescription;
        set => SetProperty(ref _ownerAddressStateDescription, value);
    }

    [MaxLength(50)]
    public string? OwnerAddressPostalCode
    {
        get => _ownerAddressPostalCode;
        set => SetProperty(ref _ownerAddressPostalCode, value);
    }

    /// <summary>
    /// This one flag covers the whole owner address. The street, city, state and postal code have
    /// no flags of their own.
    /// </summary>
    public bool IsOwnerAddressUnknown
    {
        get => _isOwnerAddressUnknown;
        set => SetProperty(ref _isOwnerAddressUnknown, value);
    }
}
