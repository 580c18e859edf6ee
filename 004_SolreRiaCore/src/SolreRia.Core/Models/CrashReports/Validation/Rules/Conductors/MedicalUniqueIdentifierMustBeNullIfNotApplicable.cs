/*
 * Specializes MedicalUniqueIdentifierMustBeNullIfNotApplicableBase for Conductor. All of the
 * checking sits in that base class, which receives the metadata provider unchanged.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Conductors
{
    public class MedicalUniqueIdentifierMustBeNullIfNotApplicable
        : MedicalUniqueIdentifierMustBeNullIfNotApplicableBase<Conductor>
    {
        public MedicalUniqueIdentifierMustBeNullIfNotApplicable(IMetadataProvider<Conductor> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
