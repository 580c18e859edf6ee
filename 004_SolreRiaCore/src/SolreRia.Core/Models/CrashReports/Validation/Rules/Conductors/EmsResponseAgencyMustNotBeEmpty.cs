/*
 * Binds EmsResponseAgencyMustNotBeEmptyBase to Conductor records. Its only code is a constructor
 * that forwards the metadata provider to the base class.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Conductors
{
    public class EmsResponseAgencyMustNotBeEmpty
        : EmsResponseAgencyMustNotBeEmptyBase<Conductor>
    {
        public EmsResponseAgencyMustNotBeEmpty(IMetadataProvider<Conductor> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
