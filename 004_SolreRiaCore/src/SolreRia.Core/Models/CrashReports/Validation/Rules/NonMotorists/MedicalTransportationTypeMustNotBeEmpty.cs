/*
 * Applies MedicalTransportationTypeMustNotBeEmptyBase from the People namespace to NonMotorist.
 * This class only forwards the metadata provider and overrides nothing.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists
{
    public class MedicalTransportationTypeMustNotBeEmpty : MedicalTransportationTypeMustNotBeEmptyBase<NonMotorist>
    {
        public MedicalTransportationTypeMustNotBeEmpty(IMetadataProvider<NonMotorist> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
