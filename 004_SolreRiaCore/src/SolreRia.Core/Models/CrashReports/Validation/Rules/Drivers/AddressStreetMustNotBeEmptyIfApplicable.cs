/*
 * Specializes AddressStreetMustNotBeEmptyIfApplicableBase for Driver, and the class body adds
 * nothing beyond the type argument.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    using ECrash.Core.Models.Metadata;
    using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

    public class AddressStreetMustNotBeEmptyIfApplicable : AddressStreetMustNotBeEmptyIfApplicableBase<Driver>
    {
        /// <summary>
        /// The only dependency is the Driver metadata provider, which goes to the base.
        /// </summary>
        public AddressStreetMustNotBeEmptyIfApplicable(IMetadataProvider<Driver> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
