/*
 * Binds the shared MiddleNameMustBeNullIfUnknownBase rule to Engineer targets without adding any
 * checks.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Engineers
{
    using ECrash.Core.Models.Metadata;
    using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

    public class MiddleNameMustBeNullIfUnknown : MiddleNameMustBeNullIfUnknownBase<Engineer>
    {
        /// <summary>
        /// Passes the Engineer metadata provider to the base rule.
        /// </summary>
        public MiddleNameMustBeNullIfUnknown(IMetadataProvider<Engineer> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
