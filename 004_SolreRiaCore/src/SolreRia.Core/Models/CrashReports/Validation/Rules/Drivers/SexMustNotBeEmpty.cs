/*
 * Applies the shared person rule requiring a sex value to drivers. The generic base class holds
 * the logic.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    using ECrash.Core.Models.Metadata;
    using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

    public class SexMustNotBeEmpty
		: SexMustNotBeEmptyBase<Driver>
	{
        public SexMustNotBeEmpty(IMetadataProvider<Driver> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
