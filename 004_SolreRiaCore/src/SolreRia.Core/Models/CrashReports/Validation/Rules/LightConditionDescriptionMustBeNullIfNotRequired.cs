/*
 * Reports a BusinessRuleViolation when a light condition description exists but the light
 * condition is missing or lacks RequiresDescription. The message is prefixed with
 * MetadataProvider.GetCodeDescription(target).
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    using System.Collections.Generic;
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;

    public class LightConditionDescriptionMustBeNullIfNotRequired : ValidationRuleBase<CrashReport>
    {
        public LightConditionDescriptionMustBeNullIfNotRequired(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            // A null LightCondition is grouped with "no description required", so a stray
            // description with no condition selected is flagged too.
            if (target.LightCondition == null || (!target.LightCondition.RequiresDescription))
            {
                // The check is against null, so an empty string counts as a description and is
                // reported.
                if (target.LightConditionDescription != null)
                {
                    report.AddRecord(ValidationStatus.BusinessRuleViolation)
                        .ForRule(this)
                        .AddTarget(target, nameof(CrashReport.LightConditionDescription))
                        .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(CrashReport.LightConditionDescription)} must be null if {nameof(CrashReport.LightCondition)} does not have the RequiresDescription tag.");
                }
            }
        }
    }
}
