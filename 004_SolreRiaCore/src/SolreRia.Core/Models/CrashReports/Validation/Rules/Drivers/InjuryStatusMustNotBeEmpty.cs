/*
 * Applies the shared People injury-status-must-not-be-empty rule to Driver, with the checking done
 * in the generic base.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    public class InjuryStatusMustNotBeEmpty : InjuryStatusMustNotBeEmptyBase<Driver>
    {
        public InjuryStatusMustNotBeEmpty(IMetadataProvider<Driver> metadataProvider) : base(metadataProvider)
        {
        }
    }
}
