/*
 * Applies the Occupants empty-ejection rule to Passenger and inherits all of its checking
 * unchanged.
 */
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Passengers
{
    public class EjectionMustNotBeEmpty : Occupants.EjectionMustNotBeEmptyBase<Passenger>
    {
        public EjectionMustNotBeEmpty(IMetadataProvider<Passenger> metadataProvider) : base(metadataProvider)
        {
        }
    }
}
