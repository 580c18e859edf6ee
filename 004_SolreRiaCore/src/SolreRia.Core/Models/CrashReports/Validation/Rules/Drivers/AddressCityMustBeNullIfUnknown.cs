/*
 * Applies the shared AddressCityMustBeNullIfUnknownBase rule from the People namespace to Driver
 * targets and adds no checks of its own.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    using ECrash.Core.Models.Metadata;
    using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

    public class AddressCityMustBeNullIfUnknown : AddressCityMustBeNullIfUnknownBase<Driver>
    {
        /// <summary>
        /// Passes the Driver metadata provider straight to the base rule.
        /// </summary>
        public AddressCityMustBeNullIfUnknown(IMetadataProvider<Driver> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
