/*
 * Binds MedicalFacilityReceivingPatientMustNotBeEmptyBase from the People namespace to Engineer,
 * with all logic held in the base class.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Engineers
{
    using ECrash.Core.Models.Metadata;
    using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

    public class MedicalFacilityReceivingPatientMustNotBeEmpty : MedicalFacilityReceivingPatientMustNotBeEmptyBase<Engineer>
    {
        /// <summary>
        /// Passes the Engineer metadata provider to the base.
        /// </summary>
        public MedicalFacilityReceivingPatientMustNotBeEmpty(IMetadataProvider<Engineer> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
