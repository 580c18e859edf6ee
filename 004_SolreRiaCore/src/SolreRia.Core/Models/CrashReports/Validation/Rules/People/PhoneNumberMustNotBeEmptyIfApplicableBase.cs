using ECrash.Core.Models;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.People
{
  /// <summary>
  /// Provides a default validation rule that ensures a <see cref="Person.PhoneNumber"/> is not empty if applicable.
  /// </summary>
  public abstract class PhoneNumberMustNotBeEmptyIfApplicableBase<T> : ValidationRuleBase<T> where T : Person
  {
    #region Constructors

    /// <summary>
    /// Returns a new instance of <see cref="PhoneNumberMustNotBeEmptyIfApplicableBase{T}"/>.
    /// </summary>
    protected PhoneNumberMustNotBeEmptyIfApplicableBase(IMetadataProvider<T> metadataProvider) :
      base(metadataProvider)
    {
    }

    #endregion

    #region Instance methods
    
    /// <inheritdoc />
    protected override void ValidateCore(T target, ValidationReport report, IDictionary<string, object> context)
    {
      // With the phone number marked unknown, nothing is required.
      if (target.IsPhoneNumberUnknown) return;

      // The second target is IsPhoneNumberUnknown, the flag the message's "Not Collected" remedy
      // refers to.
      if (string.IsNullOrWhiteSpace(target.PhoneNumber))
        report.AddRecord(ValidationStatus.Error).ForRule(this)
          .AddTarget(target, nameof(target.PhoneNumber))
          .AddTarget(target, nameof(target.IsPhoneNumberUnknown))
          .Append(
          $"You must enter the phone number of {MetadataProvider.GetHumanReadableDescription(target)} or select Not Collected.");
    }

    #endregion
  }
}
