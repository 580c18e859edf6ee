using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.People
{
  /// <summary>
  /// Provides a default validation rule to ensure that <see cref="Person.Race"/> is not empty.
  /// </summary>
  public abstract class RaceMustNotBeEmptyBase<T> : ValidationRuleBase<T> where T : Person
  {
    #region Constructors

    /// <summary>
    /// Returns a new instance of <see cref="RaceMustNotBeEmptyBase{T}"/>.
    /// </summary>
    protected RaceMustNotBeEmptyBase(IMetadataProvider<T> metadataProvider) : base(
      metadataProvider)
    {
    }

    #endregion

    #region ValidationRuleBase<T>

    /// <summary>
    /// There is no Unknown flag to skip this rule, so every person of type T needs a Race
    /// selection.
    /// </summary>
    protected override void ValidateCore(T target, ValidationReport report, IDictionary<string, object> context)
    {
      // Only null fails; the chosen value is not inspected.
      if (target.Race == null)
        report.AddRecord(ValidationStatus.Error).ForRule(this).AddTarget(target, nameof(target.Race)).Append(
          $"You must select the race of {MetadataProvider.GetHumanReadableDescription(target)}.");
    }

    #endregion
  }
}
