/*
 * Reuses AgeMustBeNullIfUnknownBase from the People namespace for Driver targets, adding no logic.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    using ECrash.Core.Models.Metadata;
    using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

    public class AgeMustBeNullIfUnknown : AgeMustBeNullIfUnknownBase<Driver>
    {
        /// <summary>
        /// Passes the Driver metadata provider through.
        /// </summary>
        public AgeMustBeNullIfUnknown(IMetadataProvider<Driver> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
