/*
 * Applies the Occupants empty-extrication rule to Passenger and inherits all of its checking
 * unchanged.
 */
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Passengers
{
    public class ExtricationMustNotBeEmpty : Occupants.ExtricationMustNotBeEmptyBase<Passenger>
    {
        public ExtricationMustNotBeEmpty(IMetadataProvider<Passenger> metadataProvider) : base(metadataProvider)
        {
        }
    }
}
