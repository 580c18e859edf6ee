/*
 * Applies the shared list null-entry check to an occupant's airbag deployments. The base class
 * gets the property name and reads the list through GetValue.
 */
using System.Collections;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Occupants;

public class AirBagDeploymentsCannotContainNull : ListCannotContainNullValidationRuleBase<Occupant>
{
    public AirBagDeploymentsCannotContainNull(IMetadataProvider<Occupant> metadataProvider)
        : base(metadataProvider, nameof(Occupant.AirBagDeployments))
    { }

    protected override IList GetValue(Occupant target)
    {
        return target.AirBagDeployments;
    }
}
