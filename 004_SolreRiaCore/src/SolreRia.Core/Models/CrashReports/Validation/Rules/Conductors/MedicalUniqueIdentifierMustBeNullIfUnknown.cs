/*
 * Applies MedicalUniqueIdentifierMustBeNullIfUnknownBase to Conductor records. Its constructor is
 * its only code, and it passes the metadata provider straight to the base.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Conductors
{
    public class MedicalUniqueIdentifierMustBeNullIfUnknown
        : MedicalUniqueIdentifierMustBeNullIfUnknownBase<Conductor>
    {
        public MedicalUniqueIdentifierMustBeNullIfUnknown(IMetadataProvider<Conductor> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
