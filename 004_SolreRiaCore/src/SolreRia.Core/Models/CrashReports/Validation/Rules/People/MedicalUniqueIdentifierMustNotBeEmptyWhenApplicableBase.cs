/*
 * Requires a medical unique identifier for a person unless it is marked Unknown or Not Applicable,
 * reporting an Error that targets the identifier property and asks the user to enter it or pick
 * one of those options.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.People
{
  /// <summary>
  /// Provides a default validation rule to ensure that <see cref="Person.MedicalUniqueIdentifier"/> is not empty when
  /// applicable.
  /// </summary>
  public abstract class MedicalUniqueIdentifierMustNotBeEmptyWhenApplicableBase<T>
    : ValidationRuleBase<T>
    where T : Person
  {
    #region Constructors

    /// <summary>
    /// Returns a new instance of <see cref="MedicalUniqueIdentifierMustNotBeEmptyWhenApplicableBase{T}"/>.
    /// </summary>
    protected MedicalUniqueIdentifierMustNotBeEmptyWhenApplicableBase(IMetadataProvider<T> metadataProvider)
      : base(metadataProvider)
    {
    }

    #endregion

    #region Instance methods

    protected override void ValidateCore(T target, ValidationReport report, IDictionary<string, object> context)
    {
      // Either flag alone exempts the person; both flags set together is reported by
      // MedicalUniqueIdentifierMustNotBeNotApplicableAndUnknownBase, and a value kept despite a
      // flag by the must-be-null rules.
      if (target.IsMedicalUniqueIdentifierNotApplicable || target.IsMedicalUniqueIdentifierUnknown) return;

      // Null, empty and whitespace-only identifiers all fail this check.
      if (string.IsNullOrWhiteSpace(target.MedicalUniqueIdentifier))
        report.AddRecord(ValidationStatus.Error).ForRule(this).AddTarget(target, nameof(target.MedicalUniqueIdentifier))
          .Append(
            $"You must enter the medical unique identifier for {MetadataProvider.GetHumanReadableDescription(target)} or select Unknown or Not Applicable.");
    }

    #endregion
  }
}
