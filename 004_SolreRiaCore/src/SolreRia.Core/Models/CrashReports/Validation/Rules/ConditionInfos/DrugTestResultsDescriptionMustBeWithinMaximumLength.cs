/*
 * Runs the shared maximum-length check on the drug test results description. The base class is
 * given the property name, and GetValue supplies the string.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.ConditionInfos
{
    public class DrugTestResultsDescriptionMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<ConditionInfo>
    {
        public DrugTestResultsDescriptionMustBeWithinMaximumLength(IMetadataProvider<ConditionInfo> metadataProvider) : base(metadataProvider, nameof(ConditionInfo.DrugTestResultsDescription))
        {
        }

        protected override string GetValue(ConditionInfo target)
        {
            return target.DrugTestResultsDescription;
        }
    }
}
