/*
 * Binds MedicalFacilityReceivingPatientMustNotBeEmptyBase to Conductor records. Its constructor
 * only passes the metadata provider through, so the base class decides every result.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Conductors
{
    public class MedicalFacilityReceivingPatientMustNotBeEmpty
        : MedicalFacilityReceivingPatientMustNotBeEmptyBase<Conductor>
    {
        public MedicalFacilityReceivingPatientMustNotBeEmpty(IMetadataProvider<Conductor> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
