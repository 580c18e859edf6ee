/*
 * Binds FirstNameMustBeNullIfUnknownBase to Conductor records. The base class does all of the
 * checking and receives the metadata provider unchanged.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Conductors
{
    public class FirstNameMustBeNullIfUnknown
        : FirstNameMustBeNullIfUnknownBase<Conductor>
    {
        public FirstNameMustBeNullIfUnknown(IMetadataProvider<Conductor> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
