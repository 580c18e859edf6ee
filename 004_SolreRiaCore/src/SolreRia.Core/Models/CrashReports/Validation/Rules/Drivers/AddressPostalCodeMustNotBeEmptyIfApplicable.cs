/*
 * Specializes AddressPostalCodeMustNotBeEmptyIfApplicableBase for Driver and contributes nothing
 * beyond the type argument.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    using ECrash.Core.Models.Metadata;
    using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

    public class AddressPostalCodeMustNotBeEmptyIfApplicable : AddressPostalCodeMustNotBeEmptyIfApplicableBase<Driver>
    {
        /// <summary>
        /// The only dependency is the Driver metadata provider, which goes to the base.
        /// </summary>
        public AddressPostalCodeMustNotBeEmptyIfApplicable(IMetadataProvider<Driver> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
