/*
 * Runs the shared maximum-length check on the drug kit number. The base class receives the
 * property name, and GetValue returns the value to measure.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.ConditionInfos
{
    public class DrugKitNumberMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<ConditionInfo>
    {
        public DrugKitNumberMustBeWithinMaximumLength(IMetadataProvider<ConditionInfo> metadataProvider) : base(metadataProvider, nameof(ConditionInfo.DrugKitNumber))
        {
        }

        protected override string GetValue(ConditionInfo target)
        {
            return target.DrugKitNumber;
        }
    }
}
