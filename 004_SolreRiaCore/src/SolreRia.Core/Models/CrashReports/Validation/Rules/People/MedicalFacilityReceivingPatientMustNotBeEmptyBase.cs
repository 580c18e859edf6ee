using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.People
{
  /// <summary>
  /// Provides a default validation rule to ensure that <see cref="Person.MedicalFacilityReceivingPatient"/> is not empty.
  /// </summary>
  public abstract class MedicalFacilityReceivingPatientMustNotBeEmptyBase<T>
    : ValidationRuleBase<T>
    where T : Person
  {
    #region Constructors

    /// <summary>
    /// Returns a new instance of <see cref="MedicalFacilityReceivingPatientMustNotBeEmptyBase{T}"/>.
    /// </summary>
    protected MedicalFacilityReceivingPatientMustNotBeEmptyBase(IMetadataProvider<T> metadataProvider)
      : base(metadataProvider)
    {
    }

    #endregion

    #region ValidationRuleBase<T>

    /// <summary>
    /// The "if any" in the message means someone not transported still needs an explicit facility
    /// selection.
    /// </summary>
    protected override void ValidateCore(T target, ValidationReport report, IDictionary<string, object> context)
    {
      // Only null fails; which facility was chosen is not checked here.
      if (target.MedicalFacilityReceivingPatient == null)
        report.AddRecord(ValidationStatus.Error).ForRule(this).AddTarget(target, nameof(target.MedicalFacilityReceivingPatient)).Append(
          $"You must select the medical facility to which {MetadataProvider.GetHumanReadableDescription(target)} was transported, if any.");
    }

    #endregion
  }
}
