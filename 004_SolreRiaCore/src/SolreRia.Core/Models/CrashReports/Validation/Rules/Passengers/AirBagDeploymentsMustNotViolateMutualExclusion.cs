/*
 * Plugs passenger air bag deployments into the generic mutual-exclusion rule. It supplies two
 * hooks, the field name and a list accessor, which the base class uses.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Passengers
{
    public class AirBagDeploymentsMustNotViolateMutualExclusion : MutualExclusionValidationRuleBase<Passenger, AirBagDeployment>
    {
        public AirBagDeploymentsMustNotViolateMutualExclusion(IMetadataProvider<Passenger> metadataProvider) : base(metadataProvider)
        {
        }

        /// <summary>
        /// nameof keeps this field name in step with the property if it is renamed.
        /// </summary>
        protected override string FieldName => nameof(Passenger.AirBagDeployments);

        protected override IList<AirBagDeployment> GetList(Passenger target)
        {
            return target.AirBagDeployments;
        }
    }
}
