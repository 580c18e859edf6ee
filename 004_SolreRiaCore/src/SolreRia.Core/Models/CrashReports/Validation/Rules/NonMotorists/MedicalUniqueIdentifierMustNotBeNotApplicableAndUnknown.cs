/*
 * Applies MedicalUniqueIdentifierMustNotBeNotApplicableAndUnknownBase from the People namespace to
 * NonMotorist. The inherited base does all the checking, and this class only forwards the metadata
 * provider.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists
{
    public class MedicalUniqueIdentifierMustNotBeNotApplicableAndUnknown : MedicalUniqueIdentifierMustNotBeNotApplicableAndUnknownBase<NonMotorist>
    {
        public MedicalUniqueIdentifierMustNotBeNotApplicableAndUnknown(IMetadataProvider<NonMotorist> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
