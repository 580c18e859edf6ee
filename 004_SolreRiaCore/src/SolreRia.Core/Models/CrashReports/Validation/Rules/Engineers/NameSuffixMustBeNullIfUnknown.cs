/*
 * Reuses NameSuffixMustBeNullIfUnknownBase for Engineer, keeping all of its logic in the base
 * class.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Engineers
{
    using ECrash.Core.Models.Metadata;
    using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

    public class NameSuffixMustBeNullIfUnknown : NameSuffixMustBeNullIfUnknownBase<Engineer>
    {
        /// <summary>
        /// Forwards the Engineer metadata provider unchanged.
        /// </summary>
        public NameSuffixMustBeNullIfUnknown(IMetadataProvider<Engineer> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
