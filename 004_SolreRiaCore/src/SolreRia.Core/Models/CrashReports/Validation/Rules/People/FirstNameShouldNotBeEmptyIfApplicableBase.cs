using ECrash.Core.Models;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.People
{
  /// <summary>
  /// Provides a default validation rule that ensures a <see cref="Person.FirstName"/> is not empty if applicable.
  /// </summary>
  public abstract class FirstNameShouldNotBeEmptyIfApplicableBase<T> : ValidationRuleBase<T> where T : Person
  {
    #region Constructors

    /// <summary>
    /// Returns a new instance of <see cref="FirstNameShouldNotBeEmptyIfApplicableBase{T}"/>.
    /// </summary>
    protected FirstNameShouldNotBeEmptyIfApplicableBase(IMetadataProvider<T> metadataProvider) :
      base(metadataProvider)
    {
    }

    #endregion

    #region Instance methods
    
    /// <inheritdoc />
    protected override void ValidateCore(T target, ValidationReport report, IDictionary<string, object> context)
    {
      // With the name marked unknown, an empty first name is expected and nothing is reported.
      if (target.IsNameUnknown) return;

      // Only a Warning here, lower than the Error the last-name rule raises for the same
      // condition.
      if (string.IsNullOrWhiteSpace(target.FirstName))
        report.AddRecord(ValidationStatus.Warning).ForRule(this).AddTarget(target, nameof(target.FirstName)).Append(
          $"You should enter the first name of {MetadataProvider.GetHumanReadableDescription(target)}.");
    }

    #endregion
  }
}
