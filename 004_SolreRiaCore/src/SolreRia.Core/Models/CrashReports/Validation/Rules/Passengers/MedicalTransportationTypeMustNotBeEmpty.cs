/*
 * Applies the shared People empty medical transportation type rule to Passenger. All checking is
 * inherited from the base.
 */
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Passengers
{
    public class MedicalTransportationTypeMustNotBeEmpty : People.MedicalTransportationTypeMustNotBeEmptyBase<Passenger>
    {
        public MedicalTransportationTypeMustNotBeEmpty(IMetadataProvider<Passenger> metadataProvider) : base(metadataProvider)
        {
        }
    }
}
