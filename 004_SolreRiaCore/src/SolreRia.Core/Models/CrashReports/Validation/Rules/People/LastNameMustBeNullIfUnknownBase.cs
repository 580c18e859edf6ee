using ECrash.Core.Models;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.People
{
  /// <summary>
  /// Provides a default validation rule that ensures a <see cref="Person.LastName"/> must be empty if the
  /// <see cref="Person.IsNameUnknown"/> property is <b>true</b>.
  /// </summary>
  public abstract class LastNameMustBeNullIfUnknownBase<T> : ValidationRuleBase<T> where T : Person
  {
    #region Constructors

    /// <summary>
    /// Returns a new instance of <see cref="LastNameMustBeNullIfUnknownBase{T}"/>.
    /// </summary>
    protected LastNameMustBeNullIfUnknownBase(IMetadataProvider<T> metadataProvider) : base(metadataProvider)
    {
    }

    #endregion

    #region Instance methods

    /// <inheritdoc />
    protected override void ValidateCore(T target, ValidationReport report, IDictionary<string, object> context)
    {
      // Non-null is enough to fail, including empty or whitespace strings. Reported as Critical
      // with code-level names.
      if (target.IsNameUnknown && target.LastName != null)
        report.AddRecord(ValidationStatus.Critical).ForRule(this).AddTarget(target, nameof(target.LastName)).Append(
          $"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.LastName)} must be null when {nameof(target.IsNameUnknown)} is true.");
    }

    #endregion
  }
}
