/*
 * Applies the shared occupant rule requiring a restraint system type to drivers. The generic base
 * class does the checking.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    using ECrash.Core.Models.Metadata;
    using SolreRia.Core.Models.CrashReports.Validation.Rules.Occupants;

    public class RestraintSystemTypeMustNotBeEmpty
		: RestraintSystemTypeMustNotBeEmptyBase<Driver>
	{
        public RestraintSystemTypeMustNotBeEmpty(IMetadataProvider<Driver> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
