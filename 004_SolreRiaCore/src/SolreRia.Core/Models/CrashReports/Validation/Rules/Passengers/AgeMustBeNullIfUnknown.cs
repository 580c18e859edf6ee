/*
 * Applies the shared People unknown-age rule to Passenger and adds no logic of its own.
 */
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Passengers
{
    public class AgeMustBeNullIfUnknown : People.AgeMustBeNullIfUnknownBase<Passenger>
    {
        public AgeMustBeNullIfUnknown(IMetadataProvider<Passenger> metadataProvider) : base(metadataProvider)
        {
        }
    }
}
