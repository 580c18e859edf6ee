/*
 * Applies LastNameMustBeNullIfUnknownBase to Engineer, keeping every check in the base class.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Engineers
{
    using ECrash.Core.Models.Metadata;
    using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

    public class LastNameMustBeNullIfUnknown : LastNameMustBeNullIfUnknownBase<Engineer>
    {
        /// <summary>
        /// The Engineer metadata provider goes straight to the base.
        /// </summary>
        public LastNameMustBeNullIfUnknown(IMetadataProvider<Engineer> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
