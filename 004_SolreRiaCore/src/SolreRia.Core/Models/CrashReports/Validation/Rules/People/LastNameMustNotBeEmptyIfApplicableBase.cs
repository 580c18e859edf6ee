using ECrash.Core.Models;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.People
{
  /// <summary>
  /// Provides a default validation rule that ensures a <see cref="Person.LastName"/> is not empty if applicable.
  /// </summary>
  public abstract class LastNameMustNotBeEmptyIfApplicableBase<T> : ValidationRuleBase<T> where T : Person
  {
    #region Constructors

    /// <summary>
    /// Returns a new instance of <see cref="LastNameMustNotBeEmptyIfApplicableBase{T}"/>.
    /// </summary>
    protected LastNameMustNotBeEmptyIfApplicableBase(IMetadataProvider<T> metadataProvider) :
      base(metadataProvider)
    {
    }

    #endregion

    #region Instance methods
    
    /// <inheritdoc />
    protected override void ValidateCore(T target, ValidationReport report, IDictionary<string, object> context)
    {
      // Unknown name exempts the person from this rule.
      if (target.IsNameUnknown) return;

      // Both LastName and IsNameUnknown are targeted, matching the two remedies the message
      // offers.
      if (string.IsNullOrWhiteSpace(target.LastName))
        report.AddRecord(ValidationStatus.Error).ForRule(this)
          .AddTarget(target, nameof(target.LastName))
          .AddTarget(target, nameof(target.IsNameUnknown))
          .Append(
          $"You must enter the last name of {MetadataProvider.GetHumanReadableDescription(target)} or select Unknown.");
    }

    #endregion
  }
}
