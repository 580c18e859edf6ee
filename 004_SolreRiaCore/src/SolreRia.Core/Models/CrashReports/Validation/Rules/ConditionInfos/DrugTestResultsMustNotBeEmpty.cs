/*
 * Reports an Error when the condition record has no drug test results selected at all.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.ConditionInfos
{
    public class DrugTestResultsMustNotBeEmpty : ValidationRuleBase<ConditionInfo>
    {
        public DrugTestResultsMustNotBeEmpty(IMetadataProvider<ConditionInfo> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(ConditionInfo target, ValidationReport report, IDictionary<string, object> context)
        {
            // Only the count is tested. A list holding only Not Applicable or only Unknown counts
            // as filled in, and those values are judged by the status-specific rules.
            if (target.DrugTestResults.Count == 0)
            {
                report
                    .AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.DrugTestResults))
                    .Append("You must enter the drug test results for " + MetadataProvider.GetHumanReadableDescription(target) + ".");
            }
        }
    }
}
