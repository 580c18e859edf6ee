/*
 * Rejects a drug kit number when a drug test status is set but is not flagged Yes. A record with a
 * kit number and no status yet passes this rule.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.ConditionInfos
{
    public class DrugKitNumberMustBeNullIfNotTested : ValidationRuleBase<ConditionInfo>
    {
        public DrugKitNumberMustBeNullIfNotTested(IMetadataProvider<ConditionInfo> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(ConditionInfo target, ValidationReport report, IDictionary<string, object> context)
        {
            // All three conditions must hold. An empty string still counts as a kit number, so ""
            // with a status lacking IsYes is rejected.
            if (target.DrugTestStatus != null && !target.DrugTestStatus.IsYes && target.DrugKitNumber != null)
            {
                report
                    .AddRecord(ValidationStatus.Rejection)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.DrugKitNumber))
                    .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.DrugKitNumber)} must be null when {nameof(target.DrugTestStatus)} does not have the Yes tag.");
            }
        }
    }
}
