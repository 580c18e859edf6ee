/*
 * Reports an Error when no distraction source has been selected for the condition record. The
 * message uses the metadata provider's human-readable description of the record. Several of the
 * other source rules skip a null source, which leaves the missing selection to this rule.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.ConditionInfos
{
    public class DistractionSourceMustNotBeEmpty : ValidationRuleBase<ConditionInfo>
    {
        public DistractionSourceMustNotBeEmpty(IMetadataProvider<ConditionInfo> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(ConditionInfo target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.DistractionSource == null)
            {
                report
                    .AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.DistractionSource))
                    .Append("You must select the source of the distraction for " + MetadataProvider.GetHumanReadableDescription(target) + ".");
            }
        }
    }
}
