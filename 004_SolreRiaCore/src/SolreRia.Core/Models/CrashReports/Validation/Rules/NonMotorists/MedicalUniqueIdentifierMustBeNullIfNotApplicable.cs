/*
 * Applies MedicalUniqueIdentifierMustBeNullIfNotApplicableBase from the People namespace to
 * NonMotorist. The checking is inherited, and the constructor only passes the metadata provider
 * on.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists
{
    public class MedicalUniqueIdentifierMustBeNullIfNotApplicable : MedicalUniqueIdentifierMustBeNullIfNotApplicableBase<NonMotorist>
    {
        public MedicalUniqueIdentifierMustBeNullIfNotApplicable(IMetadataProvider<NonMotorist> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
