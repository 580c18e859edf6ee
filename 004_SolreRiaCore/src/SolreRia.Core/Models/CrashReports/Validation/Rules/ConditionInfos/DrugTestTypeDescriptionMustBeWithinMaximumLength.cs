/*
 * Applies the shared maximum-length check to the drug test type description. The base class
 * receives the property name, and GetValue supplies the string it measures.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.ConditionInfos
{
    public class DrugTestTypeDescriptionMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<ConditionInfo>
    {
        public DrugTestTypeDescriptionMustBeWithinMaximumLength(IMetadataProvider<ConditionInfo> metadataProvider) : base(metadataProvider, nameof(ConditionInfo.DrugTestTypeDescription))
        {
        }

        protected override string GetValue(ConditionInfo target)
        {
            return target.DrugTestTypeDescription;
        }
    }
}
