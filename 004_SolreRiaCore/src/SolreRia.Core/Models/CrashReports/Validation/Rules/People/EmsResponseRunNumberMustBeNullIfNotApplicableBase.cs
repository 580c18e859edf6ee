using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.People
{
  /// <summary>
  /// Provides a default validation rule to ensure that <see cref="Person.EmsResponseRunNumber"/> is null if
  /// <see cref="Person.IsEmsResponseRunNumberUnknown"/> or <see cref="Person.MedicalTransportationType"/> is No.
  /// </summary>
  public abstract class EmsResponseRunNumberMustBeNullIfNotApplicableBase<T>
    : ValidationRuleBase<T>
    where T : Person
  {
    #region Constructors

    /// <summary>
    /// Returns a new instance of <see cref="EmsResponseRunNumberMustBeNullIfNotApplicableBase{T}"/>.
    /// </summary>
    protected EmsResponseRunNumberMustBeNullIfNotApplicableBase(IMetadataProvider<T> metadataProvider)
      : base(metadataProvider)
    {
    }

    #endregion

    #region Instance methods

    /// <summary>
    /// Raises a Critical record when a run number is present although it is marked unknown or the
    /// transportation type is No.
    /// </summary>
    protected override void ValidateCore(T target, ValidationReport report, IDictionary<string, object> context)
    {
      // Only null passes unconditionally; an empty or whitespace string is non-null and still goes
      // through the flag checks below.
      if (target.EmsResponseRunNumber == null) return;

      // A null MedicalTransportationType is treated as not No, so in that case only the Unknown
      // flag can trigger the record.
      if (target.IsEmsResponseRunNumberUnknown || (target.MedicalTransportationType?.IsNo ?? false))
        report.AddRecord(ValidationStatus.Critical).ForRule(this).AddTarget(target, nameof(target.EmsResponseRunNumber)).Append(
          $"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.EmsResponseRunNumber)} must be null when {nameof(target.IsEmsResponseRunNumberUnknown)} is true.");
    }

    #endregion
  }
}
