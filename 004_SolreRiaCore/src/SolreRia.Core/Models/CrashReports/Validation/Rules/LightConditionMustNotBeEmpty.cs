/*
 * Requires a light condition selection, adding one Error record targeting LightCondition when it
 * is null.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;
    using System.Collections.Generic;

    public class LightConditionMustNotBeEmpty : ValidationRuleBase<CrashReport>
    {
        public LightConditionMustNotBeEmpty(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.LightCondition == null)
            {
                report.AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(CrashReport.LightCondition))
                    .Append("You must select the lighting conditions present at the time of the crash.");
            }
        }
    }
}
