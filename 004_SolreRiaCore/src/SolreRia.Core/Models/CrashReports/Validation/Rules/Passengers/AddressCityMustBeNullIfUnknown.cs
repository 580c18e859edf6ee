using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Passengers
{
  /// <summary>
  /// Provides a validation rule to ensure that the <see cref="Passenger.AddressCity"/> is empty if the
  /// <see cref="Passenger.IsAddressCityUnknown"/> property is <see langword="true"/>.
  /// </summary>
  public class AddressCityMustBeNullIfUnknown : People.AddressCityMustBeNullIfUnknownBase<Passenger>
  {
    /// <summary>
    /// Binds the shared unknown-city rule to Passenger; all checking is inherited from the base
    /// class unchanged.
    /// </summary>
    public AddressCityMustBeNullIfUnknown(IMetadataProvider<Passenger> metadataProvider) : base(metadataProvider)
    {
    }
  }
}
