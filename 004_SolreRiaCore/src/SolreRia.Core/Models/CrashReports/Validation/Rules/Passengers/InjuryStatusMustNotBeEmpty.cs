/*
 * Applies the shared People empty injury status rule to Passenger and adds no logic of its own.
 */
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Passengers
{
    public class InjuryStatusMustNotBeEmpty : People.InjuryStatusMustNotBeEmptyBase<Passenger>
    {
        public InjuryStatusMustNotBeEmpty(IMetadataProvider<Passenger> metadataProvider) : base(metadataProvider)
        {
        }
    }
}
