/*
 * Applies AgeMustNotBeEmptyIfApplicableBase to Driver, and every check stays in the base class.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    using ECrash.Core.Models.Metadata;
    using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

    public class AgeMustNotBeEmptyIfApplicable : AgeMustNotBeEmptyIfApplicableBase<Driver>
    {
        /// <summary>
        /// Hands the Driver metadata provider to the base constructor.
        /// </summary>
        public AgeMustNotBeEmptyIfApplicable(IMetadataProvider<Driver> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
