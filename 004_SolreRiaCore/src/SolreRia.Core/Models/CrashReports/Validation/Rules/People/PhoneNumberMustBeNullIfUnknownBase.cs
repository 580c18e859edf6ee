using ECrash.Core.Models;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.People
{
  /// <summary>
  /// Provides a default validation rule that ensures a <see cref="Person.PhoneNumber"/> must be empty if the
  /// <see cref="Person.IsPhoneNumberUnknown"/> property is <b>true</b>.
  /// </summary>
  public abstract class PhoneNumberMustBeNullIfUnknownBase<T> : ValidationRuleBase<T> where T : Person
  {
    #region Constructors

    /// <summary>
    /// Returns a new instance of <see cref="PhoneNumberMustBeNullIfUnknownBase{T}"/>.
    /// </summary>
    protected PhoneNumberMustBeNullIfUnknownBase(IMetadataProvider<T> metadataProvider) : base(metadataProvider)
    {
    }

    #endregion

    #region Instance methods
    
    /// <inheritdoc />
    protected override void ValidateCore(T target, ValidationReport report, IDictionary<string, object> context)
    {
      // Tests for null rather than whitespace, so an empty phone number beside
      // IsPhoneNumberUnknown is still Critical.
      if (target.IsPhoneNumberUnknown && target.PhoneNumber != null)
        report.AddRecord(ValidationStatus.Critical).ForRule(this).AddTarget(target, nameof(target.PhoneNumber)).Append(
          $"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.PhoneNumber)} must be null when {nameof(target.IsPhoneNumberUnknown)} is true.");
    }

    #endregion
  }
}
