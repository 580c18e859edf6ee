/*
 * Reports an Error when the chosen distraction action requires a description and none has been
 * written. The two early returns mean nothing is checked when no action is selected or when the
 * action lacks RequiresDescription. The missing-action case is reported by
 * DistractionActionMustNotBeEmpty instead.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.ConditionInfos
{
    public class DistractionActionDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<ConditionInfo>
    {
        public DistractionActionDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<ConditionInfo> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(ConditionInfo target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.DistractionAction == null)
            {
                return;
            }

            if (!target.DistractionAction.RequiresDescription)
            {
                return;
            }

            // Null, empty and whitespace-only text all fail, so "   " is reported just like a
            // missing description.
            if (string.IsNullOrWhiteSpace(target.DistractionActionDescription))
            {
                report
                    .AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.DistractionActionDescription))
                    .Append("You must describe the action that distracted " + MetadataProvider.GetHumanReadableDescription(target) + ".");
            }
        }
    }
}
