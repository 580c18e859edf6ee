using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.People
{
  /// <summary>
  /// Provides a default validation rule to ensure that <see cref="Person.Ethnicity"/> is not empty.
  /// </summary>
  public abstract class EthnicityMustNotBeEmptyBase<T>
    : ValidationRuleBase<T>
    where T : Person
  {
    #region Constructors

    /// <summary>
    /// Returns a new instance of <see cref="EthnicityMustNotBeEmptyBase{T}"/>.
    /// </summary>
    protected EthnicityMustNotBeEmptyBase(IMetadataProvider<T> metadataProvider)
      : base(metadataProvider)
    {
    }

    #endregion

    #region ValidationRuleBase<T>

    /// <summary>
    /// There is no Unknown flag to skip this rule, so every person of type T needs an Ethnicity
    /// selection.
    /// </summary>
    protected override void ValidateCore(T target, ValidationReport report, IDictionary<string, object> context)
    {
      // Only null fails; any selected value passes, with no check of which value it is.
      if (target.Ethnicity == null)
        report.AddRecord(ValidationStatus.Error).ForRule(this).AddTarget(target, nameof(target.Ethnicity)).Append(
          $"You must select the ethnicity of {MetadataProvider.GetHumanReadableDescription(target)}.");
    }

    #endregion
  }
}
