/*
 * Applies the shared People empty EMS agency rule to Passenger and inherits all of its checking
 * unchanged.
 */
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Passengers
{
    public class EmsResponseAgencyMustNotBeEmpty : People.EmsResponseAgencyMustNotBeEmptyBase<Passenger>
    {
        public EmsResponseAgencyMustNotBeEmpty(IMetadataProvider<Passenger> metadataProvider) : base(metadataProvider)
        {
        }
    }
}
