/*
 * Hands the weather conditions description to the maximum-length base rule, giving it the property
 * name through the constructor and the current value through GetValue.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class WeatherConditionsDescriptionMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<CrashReport>
    {
        public WeatherConditionsDescriptionMustBeWithinMaximumLength(IMetadataProvider<CrashReport> metadataProvider)
            : base(metadataProvider, nameof(CrashReport.WeatherConditionsDescription))
        {
        }

        protected override string GetValue(CrashReport target)
        {
            return target.WeatherConditionsDescription;
        }
    }
}
