/*
 * Holds one person's condition data as a node of a crash report document. Every setter writes
 * through SetProperty from DocumentNode. The two lists are created in the constructor and attached
 * as child nodes, so they stay with this node and are never replaced. Free-text fields carry
 * MaxLength limits: 50 for kit numbers, 255 for descriptions.
 */
using System.ComponentModel.DataAnnotations;

namespace SolreRia.Core.Models.CrashReports;

/// <summary>
/// The condition of a person at the time of the crash: conditions, distraction, alcohol and drug suspicion and tests.
/// </summary>
public class ConditionInfo : DocumentNode<CrashReport>
{
    /// <summary>
    /// Backing fields for the properties below; each is written only through SetProperty in its
    /// setter.
    /// </summary>
    private string? _conditionsDescription;
    private DistractionAction? _distractionAction;
    private string? _distractionActionDescription;
    private DistractionSource? _distractionSource;
    private string? _distractionSourceDescription;
    private AlcoholUseSuspicion? _alcoholUseSuspicion;
    private AlcoholTestStatus? _alcoholTestStatus;
    private string? _alcoholKitNumber;
    private bool _isAlcoholKitNumberUnknown;
    private AlcoholTestType? _alcoholTestType;
    private string? _alcoholTestTypeDescription;
    private AlcoholTestResult? _alcoholTestResult;
    private decimal? _bloodAlcoholContent;
    private DrugUseSuspicion? _drugUseSuspicion;
    private DrugTestStatus? _drugTestStatus;
    private string? _drugKitNumber;
    private bool _isDrugKitNumberUnknown;
    private DrugTestType? _drugTestType;
    private string? _drugTestTypeDescription;
    private string? _drugTestResultsDescription;

    public ConditionInfo()
    {
        // AttachChild's result is stored, so the property holds the list attached as a child, and
        // both lists exist from construction on.
        Conditions = AttachChild(new ConditionList());
        DrugTestResults = AttachChild(new DrugTestResultList());
    }

    /// <summary>
    /// Get-only: callers change the items of this list, never the list itself.
    /// </summary>
    public ConditionList Conditions { get; }

    /// <summary>
    /// Describes the <see cref="Conditions"/> that require a description.
    /// </summary>
    [MaxLength(255)]
    public string? ConditionsDescription
    {
        get => _conditionsDescription;
        set => SetProperty(ref _conditionsDescription, value);
    }

    public DistractionAction? DistractionAction
    {
        get => _distractionAction;
        set => SetProperty(ref _distractionAction, value);
    }

    [MaxLength(255)]
    public string? DistractionActionDescription
    {
        // Paired with DistractionAction by name only; nothing in this class ties the two values
        // together or clears one when the other changes.
        get => _distractionActionDescription;
        set => SetProperty(ref _distractionActionDescription, value);
    }

    public DistractionSource? DistractionSource
    {
        get => _distractionSource;
        set => SetProperty(ref _distractionSource, value);
    }

    [MaxLength(255)]
    public string? DistractionSourceDescription
    {
        get => _distractionSourceDescription;
        set => SetProperty(ref _distractionSourceDescription, value);
    }

    public AlcoholUseSuspicion? AlcoholUseSuspicion
    {
        get => _alcoholUseSuspicion;
        set => SetProperty(ref _alcoholUseSuspicion, value);
    }

    public AlcoholTestStatus? AlcoholTestStatus
    {
        get => _alcoholTestStatus;
        set => SetProperty(ref _alcoholTestStatus, value);
    }

    /// <summary>
    /// The annotation limits this to 50 characters, as for DrugKitNumber.
    /// </summary>
    [MaxLength(50)]
    public string? AlcoholKitNumber
    {
        get => _alcoholKitNumber;
        set => SetProperty(ref _alcoholKitNumber, value);
    }

    /// <summary>
    /// A flag kept apart from AlcoholKitNumber: setting one here neither clears nor changes the
    /// other, so both can hold values at once.
    /// </summary>
    public bool IsAlcoholKitNumberUnknown
    {
        get => _isAlcoholKitNumberUnknown;
        set => SetProperty(ref _isAlcoholKitNumberUnknown, value);
    }

    public AlcoholTestType? AlcoholTestType
    {
        get => _alcoholTestType;
        set => SetProperty(ref _alcoholTestType, value);
    }

    [MaxLength(255)]
    public string? AlcoholTestTypeDescription
    {
        get => _alcoholTestTypeDescription;
        set => SetProperty(ref _alcoholTestTypeDescription, value);
    }

    public AlcoholTestResult? AlcoholTestResult
    {
        get => _alcoholTestResult;
        set => SetProperty(ref _alcoholTestResult, value);
    }

    /// <summary>
    /// The blood alcohol content measured by the alcohol test, when its result requires one.
    /// </summary>
    public decimal? BloodAlcoholContent
    {
        // Null means no value was recorded, which is distinct from a measured 0.
        get => _bloodAlcoholContent;
        set => SetProperty(ref _bloodAlcoholContent, value);
    }

    public DrugUseSuspicion? DrugUseSuspicion
    {
        get => _drugUseSuspicion;
        set => SetProperty(ref _drugUseSuspicion, value);
    }

    public DrugTestStatus? DrugTestStatus
    {
        get => _drugTestStatus;
        set => SetProperty(ref _drugTestStatus, value);
    }

    [MaxLength(50)]
    public string? DrugKitNumber
    {
        get => _drugKitNumber;
        set => SetProperty(ref _drugKitNumber, value);
    }

    /// <summary>
    /// The drug kit number's own separate flag, independent of DrugKitNumber in the same way.
    /// </summary>
    public bool IsDrugKitNumberUnknown
    {
        get => _isDrugKitNumberUnknown;
        set => SetProperty(ref _isDrugKitNumberUnknown, value);
    }

    public DrugTestType? DrugTestType
    {
        get => _drugTestType;
        set => SetProperty(ref _drugTestType, value);
    }

    [MaxLength(255)]
    public string? DrugTestTypeDescription
    {
        get => _drugTestTypeDescription;
        set => SetProperty(ref _drugTestTypeDescription, value);
    }

    /// <summary>
    /// Created and attached in the constructor, like Conditions, and never replaced.
    /// </summary>
    public DrugTestResultList DrugTestResults { get; }

    /// <summary>
    /// Describes the <see cref="DrugTestResults"/> that require a description.
    /// </summary>
    [MaxLength(255)]
    public string? DrugTestResultsDescription
    {
        get => _drugTestResultsDescription;
        set => SetProperty(ref _drugTestResultsDescription, value);
    }
}
