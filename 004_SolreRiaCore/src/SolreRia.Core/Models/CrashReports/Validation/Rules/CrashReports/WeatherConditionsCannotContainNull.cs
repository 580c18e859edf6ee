/*
 * Supplies a crash report's WeatherConditions list to ListCannotContainNullValidationRuleBase,
 * which does the checking. This class only picks the property and names it for the base.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class WeatherConditionsCannotContainNull : ListCannotContainNullValidationRuleBase<CrashReport>
    {
        /// <summary>
        /// nameof keeps the name passed to the base in step with the property that GetValue reads.
        /// </summary>
        public WeatherConditionsCannotContainNull(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider, nameof(CrashReport.WeatherConditions))
        {
        }

        protected override IList GetValue(CrashReport target)
        {
            return target.WeatherConditions;
        }
    }
}
