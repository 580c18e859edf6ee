using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.People
{
  /// <summary>
  /// Provides a validation rule to ensure that the value of the <see cref="Person.AddressCity"/> property
  /// has not exceeded the number of characters allowed by LACR.
  /// </summary>
  public class AddressCityMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<Person>
  {
    #region Constructors

    /// <summary>
    /// Returns a new instance of <see cref="AddressCityMustBeWithinMaximumLength"/>.
    /// </summary>
    public AddressCityMustBeWithinMaximumLength(IMetadataProvider<Person> metadataProvider)
      : base(metadataProvider, nameof(Person.AddressCity))
    {
    }

    #endregion

    #region Instance methods

    /// <summary>
    /// Gets the <see cref="Person.AddressCity"/> string that should be evaluated.
    /// </summary>
    /// <param name="target">
    /// The <see cref="Person"/> instance whose
    /// <see cref="Person.AddressCity"/> property is to be evaluated.
    /// </param>
    /// <returns>
    /// A <see cref="string"/> containing the address city of the person.
    /// </returns>
    protected override string GetValue(Person target) => target.AddressCity;

    #endregion
  }
}
