/*
 * Applies the generic AddressStreetMustBeNullIfUnknownBase rule to Driver targets and adds no
 * checks here.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    using ECrash.Core.Models.Metadata;
    using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

    public class AddressStreetMustBeNullIfUnknown : AddressStreetMustBeNullIfUnknownBase<Driver>
    {
        /// <summary>
        /// Passes the Driver metadata provider to the base constructor.
        /// </summary>
        public AddressStreetMustBeNullIfUnknown(IMetadataProvider<Driver> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
