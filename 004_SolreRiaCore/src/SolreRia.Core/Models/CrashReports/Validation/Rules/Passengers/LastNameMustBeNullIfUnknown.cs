/*
 * Applies the shared People unknown last-name rule to Passenger and adds no logic of its own.
 */
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Passengers
{
    public class LastNameMustBeNullIfUnknown : People.LastNameMustBeNullIfUnknownBase<Passenger>
    {
        public LastNameMustBeNullIfUnknown(IMetadataProvider<Passenger> metadataProvider) : base(metadataProvider)
        {
        }
    }
}
