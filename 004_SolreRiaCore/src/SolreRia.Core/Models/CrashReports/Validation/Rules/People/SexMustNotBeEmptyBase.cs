using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.People
{
  /// <summary>
  /// Provides a default validation rule to ensure that <see cref="Person.Sex"/> is not empty.
  /// </summary>
  public abstract class SexMustNotBeEmptyBase<T> : ValidationRuleBase<T> where T : Person
  {
    #region Constructors

    /// <summary>
    /// Returns a new instance of <see cref="SexMustNotBeEmptyBase{T}"/>.
    /// </summary>
    protected SexMustNotBeEmptyBase(IMetadataProvider<T> metadataProvider) : base(
      metadataProvider)
    {
    }

    #endregion

    #region ValidationRuleBase<T>

    /// <summary>
    /// Every person of type T needs a Sex selection; there is no exemption path.
    /// </summary>
    protected override void ValidateCore(T target, ValidationReport report, IDictionary<string, object> context)
    {
      // Only null fails; the chosen value is not inspected.
      if (target.Sex == null)
        report.AddRecord(ValidationStatus.Error).ForRule(this).AddTarget(target, nameof(target.Sex)).Append(
          $"You must select the sex of {MetadataProvider.GetHumanReadableDescription(target)}.");
    }

    #endregion
  }
}
