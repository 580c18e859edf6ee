/*
 * Warns when the chosen receiving medical facility is flagged as meant only for fatal injuries but
 * the person's injury status is not fatal. The record is a Warning, not an Error, and its message
 * asks the officer to verify the entry and explain unusual circumstances in the Officer Notes.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.ReferenceData;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.People
{
  /// <summary>
  /// Provides a default validation rule to ensure that <see cref="Person.InjuryStatus"/> correctly matches the value
  /// of the <see cref="Person.MedicalFacilityReceivingPatient"/> property if applicable.
  /// </summary>
  public abstract class MedicalFacilityReceivingPatientShouldMatchInjuryStatusBase<T>
    : ValidationRuleBase<T>
    where T : Person
  {
    #region Constructors

    /// <summary>
    /// Returns a new instance of <see cref="MedicalFacilityReceivingPatientShouldMatchInjuryStatusBase{T}"/>.
    /// </summary>
    protected MedicalFacilityReceivingPatientShouldMatchInjuryStatusBase(IMetadataProvider<T> metadataProvider)
      : base(metadataProvider)
    {
    }

    #endregion

    #region ValidationRuleBase<T>

    protected override void ValidateCore(T target, ValidationReport report, IDictionary<string, object> context)
    {
      // With either selection missing there is nothing to compare; a missing value is reported by
      // MedicalFacilityReceivingPatientMustNotBeEmptyBase or InjuryStatusMustNotBeEmptyBase
      // instead.
      if (target.MedicalFacilityReceivingPatient == null) return;
      if (target.InjuryStatus == null) return;

      // Example: a facility with OnlyForFatalInjury true and a non-fatal status triggers the
      // warning, while a facility with the flag false never does, whatever the status.
      if (target.MedicalFacilityReceivingPatient.OnlyForFatalInjury && !target.InjuryStatus.IsFatal)
      {
        // The message is built from three parts, two AppendLine calls then Append, so the final
        // sentence has no trailing line break.
        report.AddRecord(ValidationStatus.Warning).ForRule(this).AddTarget(target, nameof(target.MedicalFacilityReceivingPatient))
          .AppendLine(
            $@"You selected ""{target.MedicalFacilityReceivingPatient.Name}"" as the medical facility that received {MetadataProvider.GetHumanReadableDescription(target)}.")
          .AppendLine(
            $"Generally, this value should only be selected for a person who was fatally injured, but you have selected {target.InjuryStatus.Name} as that person's injury status.")
          .Append(
            "Please verify that this information is correct, and consider adding an explanation to the Officer Notes section explaining any unusual circumstances for your supervisor.");
      }
    }

    #endregion
  }
}
