using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.People
{
  /// <summary>
  /// Provides a default validation rule to ensure that <see cref="Person.IncidentResponder"/> is not empty.
  /// </summary>
  public abstract class IncidentResponderMustNotBeEmptyBase<T>
    : ValidationRuleBase<T>
    where T : Person
  {
    #region Constructors

    /// <summary>
    /// Returns a new instance of <see cref="IncidentResponderMustNotBeEmptyBase{T}"/>.
    /// </summary>
    protected IncidentResponderMustNotBeEmptyBase(IMetadataProvider<T> metadataProvider)
      : base(metadataProvider)
    {
    }

    #endregion

    #region ValidationRuleBase<T>

    /// <summary>
    /// The "if any" in the message means a person who was no responder still needs an explicit
    /// selection.
    /// </summary>
    protected override void ValidateCore(T target, ValidationReport report, IDictionary<string, object> context)
    {
      // Only null fails; the selected value itself is never inspected.
      if (target.IncidentResponder == null)
        report.AddRecord(ValidationStatus.Error).ForRule(this).AddTarget(target, nameof(target.IncidentResponder)).Append(
          $"You must select what type of incident responder {MetadataProvider.GetHumanReadableDescription(target)} was, if any.");
    }

    #endregion
  }
}
