/*
 * Binds the People namespace rule AddressPostalCodeMustBeNullIfUnknownBase to Driver, keeping
 * every check inside the base class.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    using ECrash.Core.Models.Metadata;
    using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

    public class AddressPostalCodeMustBeNullIfUnknown : AddressPostalCodeMustBeNullIfUnknownBase<Driver>
    {
        /// <summary>
        /// Forwards the Driver metadata provider to the base rule.
        /// </summary>
        public AddressPostalCodeMustBeNullIfUnknown(IMetadataProvider<Driver> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
