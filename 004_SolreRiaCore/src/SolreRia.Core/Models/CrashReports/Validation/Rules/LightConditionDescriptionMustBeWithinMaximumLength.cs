/*
 * Applies a maximum length check to the light condition description. The base class receives the
 * property name and reads the value through GetValue.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;

    public class LightConditionDescriptionMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<CrashReport>
    {
        public LightConditionDescriptionMustBeWithinMaximumLength(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider, nameof(CrashReport.LightConditionDescription))
        {
        }

        protected override string GetValue(CrashReport target) => target.LightConditionDescription;
    }
}
