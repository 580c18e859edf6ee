/*
 * Binds MedicalTransportationTypeMustNotBeEmptyBase to Conductor records. The class adds no logic
 * and only forwards the metadata provider to its base.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Conductors
{
    public class MedicalTransportationTypeMustNotBeEmpty
        : MedicalTransportationTypeMustNotBeEmptyBase<Conductor>
    {
        public MedicalTransportationTypeMustNotBeEmpty(IMetadataProvider<Conductor> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
