/*
 * Applies the shared maximum-length check to the distraction action description. The base class
 * receives the property name, and GetValue supplies the string it measures.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.ConditionInfos
{
    public class DistractionActionDescriptionMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<ConditionInfo>
    {
        public DistractionActionDescriptionMustBeWithinMaximumLength(IMetadataProvider<ConditionInfo> metadataProvider) : base(metadataProvider, nameof(ConditionInfo.DistractionActionDescription))
        {
        }

        protected override string GetValue(ConditionInfo target)
        {
            return target.DistractionActionDescription;
        }
    }
}
