using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ECrash.Core.Models.Validation;

/// <summary>
/// The status of a validation record, from the least severe to the most severe: a report's status is the greatest of its records'.
/// Statuses from <see cref="Incomplete" /> on block the submission of the report; those before it only inform.
/// </summary>
[JsonConverter(typeof(StringEnumConverter))]
public enum ValidationStatus
{
    /// <summary>
    /// No problem: the status of a report without records.
    /// </summary>
    Valid = 0,

    // statuses that do not block the submission

    NotApplicable,
    Debug,
    Info,
    Information,
    Notice,
    Notification,
    Matters,
    SuggestedImprovement,
    Recommendation,
    Advisory,
    Caution,
    Alert,
    Warning,
    SystemWarning,
    SevereWarning,

    // statuses that block the submission

    Incomplete,
    Missing,
    Required,
    RequiredCondition,
    Invalid,
    Disallowed,
    BusinessRuleViolation,
    Error,
    Errored,
    Failure,
    Rejection,
    Blocking,
    Severe,
    Critical,
    SystemError,
    Fatal,
    FatalError,
}
