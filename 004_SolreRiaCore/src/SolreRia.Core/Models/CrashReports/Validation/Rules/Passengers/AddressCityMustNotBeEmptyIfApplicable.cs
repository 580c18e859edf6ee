using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Passengers
{
  /// <summary>
  /// Provides a validation rule to ensure that the <see cref="Passenger.AddressCity"/> is not empty if
  /// applicable.
  /// </summary>
  public class AddressCityMustNotBeEmptyIfApplicable : People.AddressCityMustNotBeEmptyIfApplicableBase<Passenger>
  {
    /// <summary>
    /// Passenger binding only; when a city counts as applicable is decided entirely by the shared
    /// base rule.
    /// </summary>
    public AddressCityMustNotBeEmptyIfApplicable(IMetadataProvider<Passenger> metadataProvider) : base(metadataProvider)
    {
    }
  }
}
