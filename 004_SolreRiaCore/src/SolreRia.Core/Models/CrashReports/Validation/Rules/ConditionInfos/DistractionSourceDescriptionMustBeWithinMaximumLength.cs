/*
 * Applies the shared maximum-length check to the distraction source description. The base class is
 * given the property name, and GetValue returns the string to measure.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.ConditionInfos
{
    public class DistractionSourceDescriptionMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<ConditionInfo>
    {
        public DistractionSourceDescriptionMustBeWithinMaximumLength(IMetadataProvider<ConditionInfo> metadataProvider) : base(metadataProvider, nameof(ConditionInfo.DistractionSourceDescription))
        {
        }

        protected override string GetValue(ConditionInfo target)
        {
            return target.DistractionSourceDescription;
        }
    }
}
