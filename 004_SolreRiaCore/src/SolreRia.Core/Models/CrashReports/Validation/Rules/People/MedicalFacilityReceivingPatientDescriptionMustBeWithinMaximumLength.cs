using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.People
{
  /// <summary>
  /// Provides a validation rule to ensure that the value of the <see cref="Person.MedicalFacilityReceivingPatientDescription"/>
  /// property has not exceeded the number of characters allowed by LACR.
  /// </summary>
  public class MedicalFacilityReceivingPatientDescriptionMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<Person>
  {
    #region Constructors

    /// <summary>
    /// Returns a new instance of <see cref="MedicalFacilityReceivingPatientDescriptionMustBeWithinMaximumLength"/>.
    /// </summary>
    public MedicalFacilityReceivingPatientDescriptionMustBeWithinMaximumLength(IMetadataProvider<Person> metadataProvider)
      : base(metadataProvider, nameof(Person.MedicalFacilityReceivingPatientDescription))
    {
    }

    #endregion

    #region Instance methods

    /// <summary>
    /// Gets the <see cref="Person.MedicalFacilityReceivingPatientDescription"/> string that should be evaluated.
    /// </summary>
    /// <param name="target">
    /// The <see cref="Person"/> instance whose
    /// <see cref="Person.MedicalFacilityReceivingPatientDescription"/> property is to be evaluated.
    /// </param>
    /// <returns>
    /// A <see cref="string"/> containing the description of the medical facility that received the person.
    /// </returns>
    protected override string GetValue(Person target) => target.MedicalFacilityReceivingPatientDescription;

    #endregion
  }
}
