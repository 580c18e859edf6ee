/*
 * Applies the shared person rule requiring a race value to drivers. The generic base class holds
 * the logic.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    using ECrash.Core.Models.Metadata;
    using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

    public class RaceMustNotBeEmpty
		: RaceMustNotBeEmptyBase<Driver>
	{
        public RaceMustNotBeEmpty(IMetadataProvider<Driver> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
