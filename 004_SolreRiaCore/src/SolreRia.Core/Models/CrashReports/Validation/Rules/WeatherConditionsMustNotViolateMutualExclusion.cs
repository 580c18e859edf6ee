/*
 * Applies the shared mutual-exclusion rule to the report's weather conditions: FieldName tells the
 * base which property to name, and GetList hands it the list to check.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class WeatherConditionsMustNotViolateMutualExclusion : MutualExclusionValidationRuleBase<CrashReport, WeatherCondition>
    {
        public WeatherConditionsMustNotViolateMutualExclusion(IMetadataProvider<CrashReport> metadataProvider)
            : base(metadataProvider)
        {
        }

        /// <summary>
        /// nameof keeps this name in step with the property if the property is renamed.
        /// </summary>
        protected override string FieldName => nameof(CrashReport.WeatherConditions);

        protected override IList<WeatherCondition> GetList(CrashReport target)
        {
            return target.WeatherConditions;
        }
    }
}
