/*
 * Applies the shared People unknown medical unique identifier rule to Passenger. It forwards only
 * the Passenger metadata provider.
 */
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Passengers
{
    public class MedicalUniqueIdentifierMustBeNullIfUnknown : People.MedicalUniqueIdentifierMustBeNullIfUnknownBase<Passenger>
    {
        public MedicalUniqueIdentifierMustBeNullIfUnknown(IMetadataProvider<Passenger> metadataProvider) : base(metadataProvider)
        {
        }
    }
}
