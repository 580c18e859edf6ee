/*
 * Reports an Error when no distraction action has been selected for the condition record. The
 * message names the record through the metadata provider's human-readable description. Several of
 * the other distraction rules return early on a null action, which leaves the missing selection to
 * this rule.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.ConditionInfos
{
    public class DistractionActionMustNotBeEmpty : ValidationRuleBase<ConditionInfo>
    {
        public DistractionActionMustNotBeEmpty(IMetadataProvider<ConditionInfo> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(ConditionInfo target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.DistractionAction == null)
            {
                report
                    .AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.DistractionAction))
                    .Append("You must select the action that distracted " + MetadataProvider.GetHumanReadableDescription(target) + ", if any.");
            }
        }
    }
}
