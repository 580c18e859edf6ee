/*
 * Reuses MedicalUniqueIdentifierMustBeNullIfUnknownBase for Engineer targets, with all checks kept
 * in the base class.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Engineers
{
    using ECrash.Core.Models.Metadata;
    using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

    public class MedicalUniqueIdentifierMustBeNullIfUnknown : MedicalUniqueIdentifierMustBeNullIfUnknownBase<Engineer>
    {
        /// <summary>
        /// The Engineer metadata provider is handed to the base unchanged.
        /// </summary>
        public MedicalUniqueIdentifierMustBeNullIfUnknown(IMetadataProvider<Engineer> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
