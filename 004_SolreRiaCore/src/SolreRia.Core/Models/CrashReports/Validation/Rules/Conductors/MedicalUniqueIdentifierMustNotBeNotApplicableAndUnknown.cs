/*
 * Binds MedicalUniqueIdentifierMustNotBeNotApplicableAndUnknownBase to Conductor records. The base
 * class holds every check and receives the metadata provider unchanged.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Conductors
{
    public class MedicalUniqueIdentifierMustNotBeNotApplicableAndUnknown
        : MedicalUniqueIdentifierMustNotBeNotApplicableAndUnknownBase<Conductor>
    {
        public MedicalUniqueIdentifierMustNotBeNotApplicableAndUnknown(IMetadataProvider<Conductor> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
