/*
 * Rejects a condition record that has a distraction action description when the selected
 * distraction action does not call for one. ValidateCore adds at most one Rejection record to the
 * report it is given. The message is built from the metadata provider's code description of the
 * record, followed by the property name.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.ConditionInfos
{
    using SolreRia.Core.Models.CrashReports.ReferenceData;

    public class DistractionActionDescriptionMustBeNullIfNotRequired : ValidationRuleBase<ConditionInfo>
    {
        public DistractionActionDescriptionMustBeNullIfNotRequired(IMetadataProvider<ConditionInfo> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(ConditionInfo target, ValidationReport report, IDictionary<string, object> context)
        {
            // A missing action is treated the same as an action without RequiresDescription, so a
            // description with no action selected is also rejected.
            if (target.DistractionAction == null || !target.DistractionAction.RequiresDescription)
            {
                // Only null passes. An empty or whitespace-only string still counts as a value
                // here, unlike the IsNullOrWhiteSpace test in the matching not-empty rule.
                if (target.DistractionActionDescription != null)
                {
                    report
                        .AddRecord(ValidationStatus.Rejection)
                        .ForRule(this)
                        .AddTarget(target, nameof(target.DistractionActionDescription))
                        .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.DistractionActionDescription)} must be null if {nameof(target.DistractionAction)} does not have the RequiresDescription tag.");
                }
            }
        }
    }
}
