/*
 * Applies the shared Occupants extrication-must-not-be-empty rule to Driver, forwarding the
 * metadata provider to the base, which does the checking.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.Occupants;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    public class ExtricationMustNotBeEmpty : ExtricationMustNotBeEmptyBase<Driver>
    {
        public ExtricationMustNotBeEmpty(IMetadataProvider<Driver> metadataProvider) : base(metadataProvider)
        {
        }
    }
}
