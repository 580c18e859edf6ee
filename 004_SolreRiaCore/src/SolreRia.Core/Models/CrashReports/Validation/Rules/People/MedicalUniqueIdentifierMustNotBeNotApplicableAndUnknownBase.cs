using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.People
{
  /// <summary>
  /// Provides a default validation rule to ensure that both <see cref="Person.IsMedicalUniqueIdentifierNotApplicable"/>
  /// and <see cref="Person.IsMedicalUniqueIdentifierUnknown"/> are not <see langword="true"/> at the same time.
  /// </summary>
  public abstract class MedicalUniqueIdentifierMustNotBeNotApplicableAndUnknownBase<T>
    : ValidationRuleBase<T>
    where T : Person
  {
    #region Constructors

    /// <summary>
    /// Returns a new instance of <see cref="MedicalUniqueIdentifierMustNotBeNotApplicableAndUnknownBase{T}"/>.
    /// </summary>
    protected MedicalUniqueIdentifierMustNotBeNotApplicableAndUnknownBase(IMetadataProvider<T> metadataProvider)
      : base(metadataProvider)
    {
    }

    #endregion

    #region Instance methods

    /// <summary>
    /// The Unknown and Not Applicable flags are mutually exclusive. Each null-if rule still applies
    /// on its own when both are set.
    /// </summary>
    protected override void ValidateCore(T target, ValidationReport report, IDictionary<string, object> context)
    {
      // Both flags are targeted, since either one could be the incorrect selection.
      if (target.IsMedicalUniqueIdentifierUnknown && target.IsMedicalUniqueIdentifierNotApplicable)
        report.AddRecord(ValidationStatus.Critical).ForRule(this)
          .AddTarget(target, nameof(target.IsMedicalUniqueIdentifierUnknown))
          .AddTarget(target, nameof(target.IsMedicalUniqueIdentifierNotApplicable))
          .Append(
            $"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.IsMedicalUniqueIdentifierUnknown)} and {nameof(target.IsMedicalUniqueIdentifierNotApplicable)} must not both be true.");
    }

    #endregion
  }
}
