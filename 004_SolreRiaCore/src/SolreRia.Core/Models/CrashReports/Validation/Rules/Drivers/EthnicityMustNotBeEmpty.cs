/*
 * Applies the shared People ethnicity-must-not-be-empty rule to Driver; the constructor only hands
 * the metadata provider to the base.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    public class EthnicityMustNotBeEmpty : EthnicityMustNotBeEmptyBase<Driver>
    {
        public EthnicityMustNotBeEmpty(IMetadataProvider<Driver> metadataProvider) : base(metadataProvider)
        {
        }
    }
}
