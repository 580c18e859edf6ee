/*
 * Supplies a crash report's RoadwayEnvironmentalContributingCircumstances list to
 * ListCannotContainNullValidationRuleBase, which does the checking. This class only picks the
 * property and names it for the base.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class RoadwayEnvironmentalContributingCircumstancesCannotContainNull : ListCannotContainNullValidationRuleBase<CrashReport>
    {
        /// <summary>
        /// nameof keeps the name passed to the base in step with the property that GetValue reads,
        /// so a rename cannot split them.
        /// </summary>
        public RoadwayEnvironmentalContributingCircumstancesCannotContainNull(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider, nameof(CrashReport.RoadwayEnvironmentalContributingCircumstances))
        {
        }

        protected override IList GetValue(CrashReport target)
        {
            return target.RoadwayEnvironmentalContributingCircumstances;
        }
    }
}
