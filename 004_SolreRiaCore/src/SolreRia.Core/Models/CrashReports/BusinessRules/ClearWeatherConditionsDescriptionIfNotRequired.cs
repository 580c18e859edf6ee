/*
 * Clears the weather conditions description on the crash report when no selected weather condition
 * in the collection requires a description.
 */
using System.Linq;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules
{
    public class ClearWeatherConditionsDescriptionIfNotRequired : CrashReportValueCollectionBusinessRuleBase<CrashReport, WeatherConditionList, ReferenceData.WeatherCondition>
    {
        public ClearWeatherConditionsDescriptionIfNotRequired(IReferenceDataCache referenceDataCache) : base(referenceDataCache)
        {
        }

        protected override void ApplyRule(CrashReport model, WeatherConditionList collection, ReferenceDataFilter referenceData)
        {
            // An empty collection has no item requiring a description, so clearing the conditions
            // also clears the description.
            if (!collection.Any(x => x.RequiresDescription))
            {
                model.WeatherConditionsDescription = null;
            }
        }
    }
}
