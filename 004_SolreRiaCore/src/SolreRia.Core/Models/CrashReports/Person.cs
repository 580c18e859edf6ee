/*
 * Holds the fields shared by every kind of person node in a crash report. Name, address and race
 * are exposed through the three person interfaces, alongside phone, birth date, age, sex,
 * ethnicity, injury and the chain of medical response. Each field is a private value behind a
 * property that writes through SetProperty, and the class attaches no children of its own. Age is
 * stored as entered, while ComputeAgeAsOf works out an age from DateOfBirth on demand; neither
 * updates the other. Derived classes add data for their own roles.
 */
using System.ComponentModel.DataAnnotations;

namespace SolreRia.Core.Models.CrashReports;

/// <summary>
/// A person of a crash report (driver, passenger, non-motorist, train engineer, conductor or passenger, witness): name, address, demographics, injury and medical care.
/// </summary>
public abstract class Person : DocumentNode<CrashReport>, IPersonName, IPersonAddress, IPersonRace
{
    /// <summary>
    /// Backing fields match the properties one to one. Many values come with an Is...Unknown or
    /// Is...NotApplicable flag that is stored separately. A reader therefore tells an explicit
    /// unknown from a blank field by the flag, not by the value.
    /// </summary>
    private string? _firstName;
    private string? _middleName;
    private string? _lastName;
    private string? _nameSuffix;
    private bool _isNameUnknown;
    private string? _addressStreet;
    private string? _addressCity;
    private State? _addressState;
    private string? _addressStateDescription;
    private string? _addressPostalCode;
    private bool _isAddressUnknown;
    private string? _phoneNumber;
    private bool _isPhoneNumberUnknown;
    private DateTime? _dateOfBirth;
    private bool _isDateOfBirthUnknown;
    private int? _age;
    private bool _isAgeUnknown;
    private Sex? _sex;
    private Race? _race;
    private string? _raceDescription;
    private Ethnicity? _ethnicity;
    private InjuryStatus? _injuryStatus;
    private IncidentResponder? _incidentResponder;
    private string? _incidentResponderDescription;
    private MedicalTransportationType? _medicalTransportationType;
    private string? _medicalTransportationTypeDescription;
    private EmergencyMedicalService? _emsResponseAgency;
    private string? _emsResponseAgencyDescription;
    private string? _emsResponseRunNumber;
    private bool _isEmsResponseRunNumberUnknown;
    private MedicalFacility? _medicalFacilityReceivingPatient;
    private string? _medicalFacilityReceivingPatientDescription;
    private string? _medicalUniqueIdentifier;
    private bool _isMedicalUniqueIdentifierNotApplicable;
    private bool _isMedicalUniqueIdentifierUnknown;

    /// <summary>
    /// The lengths (100 for names, street and city; 50 for suffix, postal code, phone and
    /// identifiers; 255 for descriptions) are data annotations that a validator reads.
    /// </summary>
    [MaxLength(100)]
    public string? FirstName
    {
        get => _firstName;
        set => SetProperty(ref _firstName, value);
    }

    [MaxLength(100)]
    public string? MiddleName
    {
        get => _middleName;
        set => SetProperty(ref _middleName, value);
    }

    [MaxLength(100)]
    public string? LastName
    {
        get => _lastName;
        set => SetProperty(ref _lastName, value);
    }

    [MaxLength(50)]
    public string? NameSuffix
    {
        get => _nameSuffix;
        set => SetProperty(ref _nameSuffix, value);
    }

    public bool IsNameUnknown
    {
        get => _isNameUnknown;
        set => SetProperty(ref _isNameUnknown, value);
    }

    [MaxLength(100)]
    public string? AddressStreet
    {
        get => _addressStreet;
        set => SetProperty(ref _addressStreet, value);
    }

    [MaxLength(100)]
    public string? AddressCity
    {
        get => _addressCity;
        set => SetProperty(ref _addressCity, value);
    }

    public State? AddressState
    {
        get => _addressState;
        set => SetProperty(ref _addressState, value);
    }

    [MaxLength(255)]
    public string? AddressStateDescription
    {
        get => _addressStateDescription;
        set => SetProperty(ref _addressStateDescription, value);
    }

    [MaxLength(50)]
    public string? AddressPostalCode
    {
        get => _addressPostalCode;
        set => SetProperty(ref _addressPostalCode, value);
    }

    public bool IsAddressUnknown
    {
        get => _isAddressUnknown;
        set => SetProperty(ref _isAddressUnknown, value);
    }

    [MaxLength(50)]
    public string? PhoneNumber
    {
        get => _phoneNumber;
        set => SetProperty(ref _phoneNumber, value);
    }

    public bool IsPhoneNumberUnknown
    {
        get => _isPhoneNumberUnknown;
        set => SetProperty(ref _isPhoneNumberUnknown, value);
    }

    public DateTime? DateOfBirth
    {
        get => _dateOfBirth;
        set => SetProperty(ref _dateOfBirth, value);
    }

    public bool IsDateOfBirthUnknown
    {
        get => _isDateOfBirthUnknown;
        set => SetProperty(ref _isDateOfBirthUnknown, value);
    }

    /// <summary>
    /// The age in years.
    /// </summary>
    public int? Age
    {
        // Holds whatever age was entered. It is not recomputed from DateOfBirth, so the two can
        // differ.
        get => _age;
        set => SetProperty(ref _age, value);
    }

    public bool IsAgeUnknown
    {
        get => _isAgeUnknown;
        set => SetProperty(ref _isAgeUnknown, value);
    }

    /// <summary>
    /// The age in whole years on the given date, from <see cref="DateOfBirth"/>; null when either date is missing.
    /// </summary>
    public int? ComputeAgeAsOf(DateTime? date)
    {
        // Both dates must be present. No fallback to the stored Age is made.
        if (DateOfBirth == null || date == null)
        {
            return null;
        }

        // Taking .Date drops the time of day, so only the calendar year, month and day take part.
        var dateOfBirth = DateOfBirth.Value.Date;
        var asOf = date.Value.Date;
        // Start from the difference in years, then subtract one if the birthday has not yet come
        // in the as-of year.
        var age = asOf.Year - dateOfBirth.Year;

        // Take a birth in month 3 on day 15, and an as-of date 24 years later in month 3 on day
        // 14: the result is 24 - 1 = 23, and on day 15 it is 24. Someone born on 29 February only
        // gains the year from 1 March in non-leap years. An as-of date before the birth gives a
        // negative number.
        if (asOf.Month < dateOfBirth.Month || (asOf.Month == dateOfBirth.Month && asOf.Day < dateOfBirth.Day))
        {
            age--;
        }

        return age;
    }

    public Sex? Sex
    {
        get => _sex;
        set => SetProperty(ref _sex, value);
    }

    /// <summary>
    /// Race and RaceDescription satisfy IPersonRace. The description carries text when the chosen
    /// Race code needs it.
    /// </summary>
    public Race? Race
    {
        get => _race;
        set => SetProperty(ref _race, value);
    }

    [MaxLength(255)]
    public string? RaceDescription
    {
        get => _raceDescription;
        set => SetProperty(ref _raceDescription, value);
    }

    public Ethnicity? Ethnicity
    {
        get => _ethnicity;
        set => SetProperty(ref _ethnicity, value);
    }

    public InjuryStatus? InjuryStatus
    {
        get => _injuryStatus;
        set => SetProperty(ref _injuryStatus, value);
    }

    public IncidentResponder? IncidentResponder
    {
        get => _incidentResponder;
        set => SetProperty(ref _incidentResponder, value);
    }

    [MaxLength(255)]
    public string? IncidentResponderDescription
    {
        get => _incidentResponderDescription;
        set => SetProperty(ref _incidentResponderDescription, value);
    }

    public MedicalTransportationType? MedicalTransportationType
    {
        get => _medicalTransportationType;
        set => SetProperty(ref _medicalTransportationType, value);
    }

    [MaxLength(255)]
    public string? MedicalTransportationTypeDescription
    {
        get => _medicalTransportationTypeDescription;
        set => SetProperty(ref _medicalTransportationTypeDescription, value);
    }

    /// <summary>
    /// The EMS agency, run number, receiving facility and medical identifier share one pattern: a
    /// coded or free value, a description for codes that need one, and Unknown or NotApplicable
    /// flags where present.
    /// </summary>
    public EmergencyMedicalService? EmsResponseAgency
    {
        get => _emsResponseAgency;
        set => SetProperty(ref _emsResponseAgency, value);
    }

    [MaxLength(255)]
    public string? EmsResponseAgencyDescription
    {
        get => _emsResponseAgencyDescription;
        set => SetProperty(ref _emsResponseAgencyDescription, value);
    }

    [MaxLength(50)]
    public string? EmsResponseRunNumber
    {
        get => _emsResponseRunNumber;
        set => SetProperty(ref _emsResponseRunNumber, value);
    }

    public bool IsEmsResponseRunNumberUnknown
    {
        get => _isEmsResponseRunNumberUnknown;
        set => SetProperty(ref _isEmsResponseRunNumberUnknown, value);
    }

    public MedicalFacility? MedicalFacilityReceivingPatient
    {
        get => _medicalFacilityReceivingPatient;
        set => SetProperty(ref _medicalFacilityReceivingPatient, value);
    }

    [MaxLength(255)]
    public string? MedicalFacilityReceivingPatientDescription
    {
        get => _medicalFacilityReceivingPatientDescription;
        set => SetProperty(ref _medicalFacilityReceivingPatientDescription, value);
    }

    [MaxLength(50)]
    public string? MedicalUniqueIdentifier
    {
        get => _medicalUniqueIdentifier;
        set => SetProperty(ref _medicalUniqueIdentifier, value);
    }

    /// <summary>
    /// NotApplicable and Unknown are separate flags for the identifier, and nothing here keeps both
    /// from being true at once.
    /// </summary>
    public bool IsMedicalUniqueIdentifierNotApplicable
    {
        get => _isMedicalUniqueIdentifierNotApplicable;
        set => SetProperty(ref _isMedicalUniqueIdentifierNotApplicable, value);
    }

    public bool IsMedicalUniqueIdentifierUnknown
    {
        get => _isMedicalUniqueIdentifierUnknown;
        set => SetProperty(ref _isMedicalUniqueIdentifierUnknown, value);
    }
}
