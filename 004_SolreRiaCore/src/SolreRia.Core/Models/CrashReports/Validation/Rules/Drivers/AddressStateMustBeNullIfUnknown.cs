/*
 * Binds AddressStateMustBeNullIfUnknownBase from the People namespace to Driver without adding any
 * logic.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    using ECrash.Core.Models.Metadata;
    using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

    public class AddressStateMustBeNullIfUnknown : AddressStateMustBeNullIfUnknownBase<Driver>
    {
        /// <summary>
        /// Forwards the Driver metadata provider to the base rule.
        /// </summary>
        public AddressStateMustBeNullIfUnknown(IMetadataProvider<Driver> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
