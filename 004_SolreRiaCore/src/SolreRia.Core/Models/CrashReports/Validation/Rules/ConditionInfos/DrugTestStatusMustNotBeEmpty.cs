/*
 * Reports an Error when no drug test status has been chosen. Several drug rules return early on a
 * null status, which leaves the missing selection to this rule.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.ConditionInfos
{
    public class DrugTestStatusMustNotBeEmpty : ValidationRuleBase<ConditionInfo>
    {
        public DrugTestStatusMustNotBeEmpty(IMetadataProvider<ConditionInfo> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(ConditionInfo target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.DrugTestStatus == null)
            {
                report
                    .AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.DrugTestStatus))
                    .Append("You must indicate the status for the drug test given to " + MetadataProvider.GetHumanReadableDescription(target) + ".");
            }
        }
    }
}
