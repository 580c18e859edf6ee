/*
 * Rejects drug test results that are anything other than a single Not Applicable entry when the
 * drug test status is No. Records without a status or without results are skipped, and an empty
 * list is reported by DrugTestResultsMustNotBeEmpty instead.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.ConditionInfos
{
    public class DrugTestResultsMustBeNotApplicableIfDrugTestStatusIsNo : ValidationRuleBase<ConditionInfo>
    {
        public DrugTestResultsMustBeNotApplicableIfDrugTestStatusIsNo(IMetadataProvider<ConditionInfo> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(ConditionInfo target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.DrugTestStatus == null)
            {
                return;
            }

            if (target.DrugTestResults == null || target.DrugTestResults.Count == 0)
            {
                return;
            }

            // Only a status flagged IsNo is checked. Other statuses leave the list to their own
            // rules.
            if (target.DrugTestStatus.IsNo)
            {
                // The list must be exactly one Not Applicable entry. For example, [Not Applicable]
                // passes, [Not Applicable, another] fails on the count, and a single other result
                // fails on the flag.
                if (target.DrugTestResults.Count != 1 || !target.DrugTestResults[0].IsNotApplicable)
                {
                    report
                        .AddRecord(ValidationStatus.Rejection)
                        .ForRule(this)
                        .AddTarget(target, nameof(target.DrugTestResults))
                        .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.DrugTestResults)} must contain only Not Applicable if {nameof(target.DrugTestStatus)} is No.");
                }
            }
        }
    }
}
