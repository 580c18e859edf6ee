/*
 * Applies the shared People postal-code rule to Passenger. It adds no logic and only passes the
 * Passenger metadata provider to the base.
 */
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Passengers
{
    public class AddressPostalCodeMustNotBeEmptyIfApplicable : People.AddressPostalCodeMustNotBeEmptyIfApplicableBase<Passenger>
    {
        public AddressPostalCodeMustNotBeEmptyIfApplicable(IMetadataProvider<Passenger> metadataProvider) : base(metadataProvider)
        {
        }
    }
}
