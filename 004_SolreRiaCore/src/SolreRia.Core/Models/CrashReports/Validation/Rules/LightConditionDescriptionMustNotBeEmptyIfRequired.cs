/*
 * Requires a light condition description when the selected light condition carries
 * RequiresDescription. It adds one Error record if the description is blank.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    using System.Collections.Generic;
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;

    public class LightConditionDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<CrashReport>
    {
        public LightConditionDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            // An unselected light condition is left to the required-value rule, and a condition
            // without RequiresDescription needs no text.
            if (target.LightCondition == null)
            {
                return;
            }

            if (!target.LightCondition.RequiresDescription)
            {
                return;
            }

            // Null, empty and whitespace-only text are all treated as missing.
            if (string.IsNullOrWhiteSpace(target.LightConditionDescription))
            {
                report.AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(CrashReport.LightConditionDescription))
                    .Append("You must describe the light condition at the time of the crash.");
            }
        }
    }
}
