/*
 * Applies the shared People rule for a missing receiving medical facility to Driver; the
 * constructor only forwards the metadata provider to the base.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    public class MedicalFacilityReceivingPatientMustNotBeEmpty : MedicalFacilityReceivingPatientMustNotBeEmptyBase<Driver>
    {
        public MedicalFacilityReceivingPatientMustNotBeEmpty(IMetadataProvider<Driver> metadataProvider) : base(metadataProvider)
        {
        }
    }
}
