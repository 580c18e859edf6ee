/*
 * Reuses AddressStateMustNotBeEmptyIfApplicableBase for Driver, so the actual check lives entirely
 * in the base class.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    using ECrash.Core.Models.Metadata;
    using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

    public class AddressStateMustNotBeEmptyIfApplicable : AddressStateMustNotBeEmptyIfApplicableBase<Driver>
    {
        /// <summary>
        /// The Driver metadata provider is passed through unchanged.
        /// </summary>
        public AddressStateMustNotBeEmptyIfApplicable(IMetadataProvider<Driver> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
