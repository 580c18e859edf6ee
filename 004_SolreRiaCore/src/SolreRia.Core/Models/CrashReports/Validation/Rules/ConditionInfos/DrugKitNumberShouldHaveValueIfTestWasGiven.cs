/*
 * Adds an Information record when a drug test was given but the kit number is flagged unknown.
 * This is a softer note than the Error raised when a number is simply missing.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.ConditionInfos
{
    public class DrugKitNumberShouldHaveValueIfTestWasGiven : ValidationRuleBase<ConditionInfo>
    {
        public DrugKitNumberShouldHaveValueIfTestWasGiven(IMetadataProvider<ConditionInfo> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(ConditionInfo target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.DrugTestStatus == null)
            {
                return;
            }

            // The kit number itself is not read. The check relies entirely on IsYes together with
            // the unknown flag, yet the record targets DrugKitNumber so it points at the field to
            // fill in.
            if (target.DrugTestStatus.IsYes && target.IsDrugKitNumberUnknown)
            {
                report
                    .AddRecord(ValidationStatus.Information)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.DrugKitNumber))
                    .Append($"There should be a drug kit number for " + MetadataProvider.GetHumanReadableDescription(target) + " if a test was given.");
            }
        }
    }
}
