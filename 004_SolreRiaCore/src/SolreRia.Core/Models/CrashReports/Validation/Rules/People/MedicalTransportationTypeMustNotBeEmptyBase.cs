using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.People
{
  /// <summary>
  /// Provides a default validation rule to ensure that <see cref="Person.MedicalTransportationType"/> is not empty.
  /// </summary>
  public abstract class MedicalTransportationTypeMustNotBeEmptyBase<T>
    : ValidationRuleBase<T>
    where T : Person
  {
    #region Constructors

    /// <summary>
    /// Returns a new instance of <see cref="MedicalTransportationTypeMustNotBeEmptyBase{T}"/>.
    /// </summary>
    protected MedicalTransportationTypeMustNotBeEmptyBase(IMetadataProvider<T> metadataProvider)
      : base(metadataProvider)
    {
    }

    #endregion

    #region ValidationRuleBase<T>

    /// <summary>
    /// The "if any" in the message means a person who was not transported still needs an explicit
    /// selection.
    /// </summary>
    protected override void ValidateCore(T target, ValidationReport report, IDictionary<string, object> context)
    {
      // Only null fails. The EMS run-number rules read this value and skip or relax their checks
      // when it is null.
      if (target.MedicalTransportationType == null)
        report.AddRecord(ValidationStatus.Error).ForRule(this).AddTarget(target, nameof(target.MedicalTransportationType)).Append(
          $"You must select the method by which {MetadataProvider.GetHumanReadableDescription(target)} was transported to a medical facility, if any.");
    }

    #endregion
  }
}
