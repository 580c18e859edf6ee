/*
 * Uses the shared AddressStateDescriptionMustBeNullIfUnknownBase rule for Driver targets, and all
 * checks stay in the base.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    using ECrash.Core.Models.Metadata;
    using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

    public class AddressStateDescriptionMustBeNullIfUnknown : AddressStateDescriptionMustBeNullIfUnknownBase<Driver>
    {
        /// <summary>
        /// Passes the Driver metadata provider to the base rule.
        /// </summary>
        public AddressStateDescriptionMustBeNullIfUnknown(IMetadataProvider<Driver> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
