using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.People
{
  /// <summary>
  /// Provides a default validation rule to ensure that <see cref="Person.MedicalUniqueIdentifier"/> is null if
  /// <see cref="Person.IsMedicalUniqueIdentifierNotApplicable"/> is <see langword="true"/>.
  /// </summary>
  public abstract class MedicalUniqueIdentifierMustBeNullIfNotApplicableBase<T>
    : ValidationRuleBase<T>
    where T : Person
  {
    #region Constructors

    /// <summary>
    /// Returns a new instance of <see cref="MedicalUniqueIdentifierMustBeNullIfNotApplicableBase{T}"/>.
    /// </summary>
    protected MedicalUniqueIdentifierMustBeNullIfNotApplicableBase(IMetadataProvider<T> metadataProvider)
      : base(metadataProvider)
    {
    }

    #endregion

    #region Instance methods

    /// <summary>
    /// A null identifier always passes; an empty string is non-null, so it fails when the Not
    /// Applicable flag is set.
    /// </summary>
    protected override void ValidateCore(T target, ValidationReport report, IDictionary<string, object> context)
    {
      // Critical, with code-level names, like the other flag-consistency rules.
      if (target.IsMedicalUniqueIdentifierNotApplicable && target.MedicalUniqueIdentifier != null)
        report.AddRecord(ValidationStatus.Critical).ForRule(this).AddTarget(target, nameof(target.MedicalUniqueIdentifier)).Append(
          $"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.MedicalUniqueIdentifier)} must be null if {nameof(target.IsMedicalUniqueIdentifierNotApplicable)} is true.");
    }

    #endregion
  }
}
