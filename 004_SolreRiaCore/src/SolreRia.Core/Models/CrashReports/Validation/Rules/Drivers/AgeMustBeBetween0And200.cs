/*
 * Binds the shared AgeMustBeBetween0And200Base rule to Driver, with all range logic held in the
 * base class.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    using ECrash.Core.Models.Metadata;
    using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

    public class AgeMustBeBetween0And200 : AgeMustBeBetween0And200Base<Driver>
    {
        /// <summary>
        /// Forwards the Driver metadata provider to the base rule.
        /// </summary>
        public AgeMustBeBetween0And200(IMetadataProvider<Driver> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
