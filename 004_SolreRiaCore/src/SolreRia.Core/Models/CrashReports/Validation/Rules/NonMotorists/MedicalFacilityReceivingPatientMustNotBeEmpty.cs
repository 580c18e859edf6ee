/*
 * Applies MedicalFacilityReceivingPatientMustNotBeEmptyBase from the People namespace to
 * NonMotorist. Every check is inherited, and only the metadata provider is forwarded.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists
{
    public class MedicalFacilityReceivingPatientMustNotBeEmpty : MedicalFacilityReceivingPatientMustNotBeEmptyBase<NonMotorist>
    {
        public MedicalFacilityReceivingPatientMustNotBeEmpty(IMetadataProvider<NonMotorist> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
