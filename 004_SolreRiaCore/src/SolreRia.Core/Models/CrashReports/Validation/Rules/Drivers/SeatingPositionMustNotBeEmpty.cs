/*
 * Applies the shared occupant rule requiring a seating position to drivers. The base class
 * performs the check.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    using ECrash.Core.Models.Metadata;
    using SolreRia.Core.Models.CrashReports.Validation.Rules.Occupants;

    public class SeatingPositionMustNotBeEmpty
		: SeatingPositionMustNotBeEmptyBase<Driver>
	{
        public SeatingPositionMustNotBeEmpty(IMetadataProvider<Driver> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
