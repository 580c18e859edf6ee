/*
 * Reports an Error when a drug test was given but no usable kit number was entered. The number is
 * required only while the kit number is not flagged unknown.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.ConditionInfos
{
    public class DrugKitNumberMustNotBeEmptyIfApplicable : ValidationRuleBase<ConditionInfo>
    {
        public DrugKitNumberMustNotBeEmptyIfApplicable(IMetadataProvider<ConditionInfo> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(ConditionInfo target, ValidationReport report, IDictionary<string, object> context)
        {
            // There are three ways out: no status, a status without IsYes, or the unknown flag
            // set. The last case is reported as Information by
            // DrugKitNumberShouldHaveValueIfTestWasGiven.
            if (target.DrugTestStatus == null || !target.DrugTestStatus.IsYes || target.IsDrugKitNumberUnknown)
            {
                return;
            }

            // Null, empty and whitespace-only numbers all fail.
            if (string.IsNullOrWhiteSpace(target.DrugKitNumber))
            {
                report
                    .AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.DrugKitNumber))
                    .Append("You must enter the drug kit number for " + MetadataProvider.GetHumanReadableDescription(target) + ".");
            }
        }
    }
}
