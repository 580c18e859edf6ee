/*
 * Applies the shared People unknown first-name rule to Passenger and adds no logic of its own.
 */
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Passengers
{
    public class FirstNameMustBeNullIfUnknown : People.FirstNameMustBeNullIfUnknownBase<Passenger>
    {
        public FirstNameMustBeNullIfUnknown(IMetadataProvider<Passenger> metadataProvider) : base(metadataProvider)
        {
        }
    }
}
