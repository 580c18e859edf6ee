/*
 * Applies the shared maximum-length check to an occupant's airbag deployments description. The
 * base class gets the property name and reads the value through GetValue.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Occupants
{
    public class AirBagDeploymentsDescriptionMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<Occupant>
    {
        public AirBagDeploymentsDescriptionMustBeWithinMaximumLength(IMetadataProvider<Occupant> metadataProvider)
            : base(metadataProvider, nameof(Occupant.AirBagDeploymentsDescription))
        { }
        
        protected override string? GetValue(Occupant target)
        {
            return target.AirBagDeploymentsDescription;
        }
    }
}
