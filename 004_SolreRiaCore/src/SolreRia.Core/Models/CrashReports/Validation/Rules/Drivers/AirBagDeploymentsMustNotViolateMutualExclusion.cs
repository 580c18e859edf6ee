/*
 * Plugs the driver's air bag deployment list into the generic mutual exclusion rule by supplying
 * the list and the field name to report against.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    using System.Collections.Generic;
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;
    using SolreRia.Core.Models.CrashReports.ReferenceData;

    public class AirBagDeploymentsMustNotViolateMutualExclusion : MutualExclusionValidationRuleBase<Driver, AirBagDeployment>
    {
        public AirBagDeploymentsMustNotViolateMutualExclusion(IMetadataProvider<Driver> metadataProvider)
            : base(metadataProvider)
        {
        }

        /// <summary>
        /// The base rule reports against this field name. Using nameof keeps it in step with the
        /// property if the property is renamed.
        /// </summary>
        protected override string FieldName => nameof(Driver.AirBagDeployments);

        /// <summary>
        /// Gives the base rule the driver's deployment list to inspect.
        /// </summary>
        protected override IList<AirBagDeployment> GetList(Driver target)
        {
            return target.AirBagDeployments;
        }
    }
}
