using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Passengers
{
  /// <summary>
  /// Provides a validation rule to ensure that the <see cref="Passenger.AddressPostalCode"/> is empty if the
  /// <see cref="Passenger.IsAddressPostalCodeUnknown"/> property is <see langword="true"/>.
  /// </summary>
  public class AddressPostalCodeMustBeNullIfUnknown : People.AddressPostalCodeMustBeNullIfUnknownBase<Passenger>
  {
    /// <summary>
    /// Passenger binding of the shared postal-code rule; nothing is overridden, so the base class
    /// behaviour applies to passengers as is.
    /// </summary>
    public AddressPostalCodeMustBeNullIfUnknown(IMetadataProvider<Passenger> metadataProvider) : base(metadataProvider)
    {
    }
  }
}
