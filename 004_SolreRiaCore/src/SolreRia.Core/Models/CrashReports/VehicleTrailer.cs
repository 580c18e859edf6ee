/*
 * Stores one towed trailer's identification, make, model, axles and license tag as private fields
 * behind properties. Each setter passes its field by ref to the DocumentNode base's SetProperty
 * instead of assigning it directly. Most values have a companion bool that records the answer as
 * unknown, so "unknown" is kept apart from a value that is merely null. The class does not tie a
 * value to its flag: setting either one leaves the other as it was. Number is neither stored nor
 * serialized; it is computed from the base class's Index.
 */
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace SolreRia.Core.Models.CrashReports;

/// <summary>
/// A trailer towed by a vehicle: its identification, make and model, axles and license plate.
/// </summary>
public class VehicleTrailer : DocumentNode<CrashReport>, IHasVehicleRegistration
{
    /// <summary>
    /// These are backing fields: in this class they are read only by the getters and written only
    /// through SetProperty.
    /// </summary>
    private string? _vin;
    private bool _isVinUnknown;
    private int? _modelYear;
    private bool _isModelYearUnknown;
    private string? _make;
    private bool _isMakeUnknown;
    private string? _model;
    private bool _isModelUnknown;
    private int? _numberOfAxles;
    private bool _isNumberOfAxlesUnknown;
    private bool _isTagMissing;
    private State? _tagState;
    private bool _isTagStateUnknown;
    private string? _tagStateDescription;
    private string? _tagNumber;
    private bool _isTagNumberUnknown;
    private int? _tagYear;
    private bool _isTagYearUnknown;
    private bool _isTagNonExpiring;

    /// <summary>
    /// The trailer's number in the vehicle: its position in the vehicle's trailers, from 1.
    /// </summary>
    [JsonIgnore]
    public int Number => Index + 1;

    /// <summary>
    /// The trailer's vehicle identification number; 17 characters since 1981, up to 18 for older trailers.
    /// </summary>
    [MaxLength(18)]
    public string? Vin
    {
        get => _vin;
        set => SetProperty(ref _vin, value);
    }

    /// <summary>
    /// A true flag and a null Vin are separate states, and setting the flag does not clear Vin.
    /// </summary>
    public bool IsVinUnknown
    {
        get => _isVinUnknown;
        set => SetProperty(ref _isVinUnknown, value);
    }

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

    [MaxLength(50)]
    public string? Model
    {
        get => _model;
        set => SetProperty(ref _model, value);
    }

    public bool IsModelUnknown
    {
        get => _isModelUnknown;
        set => SetProperty(ref _isModelUnknown, value);
    }

    public int? NumberOfAxles
    {
        get => _numberOfAxles;
        set => SetProperty(ref _numberOfAxles, value);
    }

    public bool IsNumberOfAxlesUnknown
    {
        get => _isNumberOfAxlesUnknown;
        set => SetProperty(ref _isNumberOfAxlesUnknown, value);
    }

    /// <summary>
    /// It stands beside the tag fields without touching them: setting it clears none of TagState,
    /// TagNumber or TagYear.
    /// </summary>
    public bool IsTagMissing
    {
        get => _isTagMissing;
        set => SetProperty(ref _isTagMissing, value);
    }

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

    /// <summary>
    /// This is free text up to 255 characters, the longest limit in this class, and it has no
    /// Unknown flag of its own.
    /// </summary>
    [MaxLength(255)]
    public string? TagStateDescription
    {
        get => _tagStateDescription;
        set => SetProperty(ref _tagStateDescription, value);
    }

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
    /// It is stored apart from IsTagYearUnknown and IsTagNonExpiring, and the class does not make
    /// the three agree.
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
}
