using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.People
{
  /// <summary>
  /// Provides a validation rule to ensure that the value of the <see cref="Person.FirstName"/> property has
  /// not exceeded the number of characters allowed by LACR.
  /// </summary>
  public class FirstNameMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<Person>
  {
    #region Constructors

    /// <summary>
    /// Returns a new instance of <see cref="FirstNameMustBeWithinMaximumLength"/>.
    /// </summary>
    public FirstNameMustBeWithinMaximumLength(IMetadataProvider<Person> metadataProvider)
      : base(metadataProvider, nameof(Person.FirstName))
    {
    }

    #endregion

    #region Instance methods

    /// <summary>
    /// Gets the <see cref="Person.FirstName"/> string that should be evaluated.
    /// </summary>
    /// <param name="target">
    /// The <see cref="Person"/> instance whose
    /// <see cref="Person.FirstName"/> property is to be evaluated.
    /// </param>
    /// <returns>
    /// A <see cref="string"/> containing the first name of the person.
    /// </returns>
    protected override string GetValue(Person target) => target.FirstName;

    #endregion
  }
}
