using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.People
{
  /// <summary>
  /// Provides a validation rule to ensure that the value of the <see cref="Person.IncidentResponderDescription"/> property
  /// has not exceeded the number of characters allowed by LACR.
  /// </summary>
  public class IncidentResponderDescriptionMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<Person>
  {
    #region Constructors

    /// <summary>
    /// Returns a new instance of <see cref="IncidentResponderDescriptionMustBeWithinMaximumLength"/>.
    /// </summary>
    public IncidentResponderDescriptionMustBeWithinMaximumLength(IMetadataProvider<Person> metadataProvider)
      : base(metadataProvider, nameof(Person.IncidentResponderDescription))
    {
    }

    #endregion

    #region Instance methods

    /// <summary>
    /// Gets the <see cref="Person.IncidentResponderDescription"/> string that should be evaluated.
    /// </summary>
    /// <param name="target">
    /// The <see cref="Person"/> instance whose
    /// <see cref="Person.IncidentResponderDescription"/> property is to be evaluated.
    /// </param>
    /// <returns>
    /// A <see cref="string"/> containing the incident responder description of the person.
    /// </returns>
    protected override string GetValue(Person target) => target.IncidentResponderDescription;

    #endregion
  }
}
