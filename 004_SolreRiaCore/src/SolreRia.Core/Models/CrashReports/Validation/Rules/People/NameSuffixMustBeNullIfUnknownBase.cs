using ECrash.Core.Models;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.People
{
  /// <summary>
  /// Provides a default validation rule that ensures a <see cref="Person.NameSuffix"/> must be empty if the
  /// <see cref="Person.IsNameUnknown"/> property is <b>true</b>.
  /// </summary>
  public abstract class NameSuffixMustBeNullIfUnknownBase<T> : ValidationRuleBase<T> where T : Person
  {
    #region Constructors

    /// <summary>
    /// Returns a new instance of <see cref="NameSuffixMustBeNullIfUnknownBase{T}"/>.
    /// </summary>
    protected NameSuffixMustBeNullIfUnknownBase(IMetadataProvider<T> metadataProvider) : base(metadataProvider)
    {
    }

    #endregion

    #region Instance methods
    
    /// <inheritdoc />
    protected override void ValidateCore(T target, ValidationReport report, IDictionary<string, object> context)
    {
      // Tests for null rather than whitespace, so an empty suffix beside IsNameUnknown is still
      // Critical.
      if (target.IsNameUnknown && target.NameSuffix != null)
        report.AddRecord(ValidationStatus.Critical).ForRule(this).AddTarget(target, nameof(target.NameSuffix)).Append(
          $"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.NameSuffix)} must be null when {nameof(target.IsNameUnknown)} is true.");
    }

    #endregion
  }
}
