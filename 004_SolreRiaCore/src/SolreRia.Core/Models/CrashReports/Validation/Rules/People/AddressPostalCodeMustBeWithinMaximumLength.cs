using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.People
{
  /// <summary>
  /// Provides a validation rule to ensure that the value of the <see cref="Person.AddressPostalCode"/> property
  /// has not exceeded the number of characters allowed by LACR.
  /// </summary>
  public class AddressPostalCodeMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<Person>
  {
    #region Constructors

    /// <summary>
    /// Returns a new instance of <see cref="AddressPostalCodeMustBeWithinMaximumLength"/>.
    /// </summary>
    public AddressPostalCodeMustBeWithinMaximumLength(IMetadataProvider<Person> metadataProvider)
      : base(metadataProvider, nameof(Person.AddressPostalCode))
    {
    }

    #endregion

    #region Instance methods

    /// <summary>
    /// Gets the <see cref="Person.AddressPostalCode"/> string that should be evaluated.
    /// </summary>
    /// <param name="target">
    /// The <see cref="Person"/> instance whose
    /// <see cref="Person.AddressPostalCode"/> property is to be evaluated.
    /// </param>
    /// <returns>
    /// A <see cref="string"/> containing the address postal code of the person.
    /// </returns>
    protected override string GetValue(Person target) => target.AddressPostalCode;

    #endregion
  }
}
