/*
 * Applies the shared MedicalTransportationTypeMustNotBeEmptyBase rule to Engineer, and every check
 * stays in the base class.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Engineers
{
    using ECrash.Core.Models.Metadata;
    using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

    public class MedicalTransportationTypeMustNotBeEmpty : MedicalTransportationTypeMustNotBeEmptyBase<Engineer>
    {
        /// <summary>
        /// Forwards the Engineer metadata provider to the base rule.
        /// </summary>
        public MedicalTransportationTypeMustNotBeEmpty(IMetadataProvider<Engineer> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
