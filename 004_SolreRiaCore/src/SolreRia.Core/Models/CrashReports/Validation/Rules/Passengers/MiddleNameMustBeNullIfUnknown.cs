/*
 * Applies MiddleNameMustBeNullIfUnknownBase to passengers. It supplies only the passenger metadata
 * provider, and all checking happens in that base class.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Passengers
{
    public class MiddleNameMustBeNullIfUnknown : MiddleNameMustBeNullIfUnknownBase<Passenger>
    {
        public MiddleNameMustBeNullIfUnknown(IMetadataProvider<Passenger> metadataProvider)
            : base(metadataProvider) { }
    }
}
