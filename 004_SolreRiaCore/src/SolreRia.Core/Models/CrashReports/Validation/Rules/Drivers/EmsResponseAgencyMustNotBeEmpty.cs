/*
 * Applies the shared People rule for a missing EMS response agency to Driver; only the metadata
 * provider is forwarded to the base.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    public class EmsResponseAgencyMustNotBeEmpty : EmsResponseAgencyMustNotBeEmptyBase<Driver>
    {
        public EmsResponseAgencyMustNotBeEmpty(IMetadataProvider<Driver> metadataProvider) : base(metadataProvider)
        {
        }
    }
}
