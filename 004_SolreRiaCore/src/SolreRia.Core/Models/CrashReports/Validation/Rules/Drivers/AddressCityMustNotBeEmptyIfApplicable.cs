/*
 * Reuses the generic AddressCityMustNotBeEmptyIfApplicableBase rule for Driver targets, so this
 * class holds no validation logic.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    using ECrash.Core.Models.Metadata;
    using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

    public class AddressCityMustNotBeEmptyIfApplicable : AddressCityMustNotBeEmptyIfApplicableBase<Driver>
    {
        /// <summary>
        /// Hands the Driver metadata provider through to the base constructor unchanged.
        /// </summary>
        public AddressCityMustNotBeEmptyIfApplicable(IMetadataProvider<Driver> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
