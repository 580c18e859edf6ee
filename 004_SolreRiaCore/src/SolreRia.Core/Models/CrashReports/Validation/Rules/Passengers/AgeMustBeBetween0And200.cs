/*
 * Applies the shared People age-range rule to Passenger and inherits all of its checking
 * unchanged.
 */
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Passengers
{
    public class AgeMustBeBetween0And200 : People.AgeMustBeBetween0And200Base<Passenger>
    {
        public AgeMustBeBetween0And200(IMetadataProvider<Passenger> metadataProvider) : base(metadataProvider)
        {
        }
    }
}
