/*
 * Applies MedicalUniqueIdentifierMustBeNullIfUnknownBase from the People namespace to NonMotorist.
 * It overrides nothing and forwards only the metadata provider to its base.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists
{
    public class MedicalUniqueIdentifierMustBeNullIfUnknown : MedicalUniqueIdentifierMustBeNullIfUnknownBase<NonMotorist>
    {
        public MedicalUniqueIdentifierMustBeNullIfUnknown(IMetadataProvider<NonMotorist> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
