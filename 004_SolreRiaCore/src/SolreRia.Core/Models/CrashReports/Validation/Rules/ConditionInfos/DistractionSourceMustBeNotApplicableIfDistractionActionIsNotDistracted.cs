/*
 * Rejects a distraction source other than Not Applicable when the distraction action says the
 * person was not distracted. A record without an action is skipped. Any other action leaves the
 * source unchecked by this rule.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.ConditionInfos
{
    using SolreRia.Core.Models.CrashReports.ReferenceData;

    public class DistractionSourceMustBeNotApplicableIfDistractionActionIsNotDistracted : ValidationRuleBase<ConditionInfo>
    {
        public DistractionSourceMustBeNotApplicableIfDistractionActionIsNotDistracted(IMetadataProvider<ConditionInfo> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(ConditionInfo target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.DistractionAction == null)
            {
                return;
            }
            
            // Only actions flagged IsNo are checked here. Inattentive actions are handled by a
            // separate rule with date-dependent severity.
            if (target.DistractionAction.IsNo)
            {
                // A null source also fails, because null?.IsNotApplicable yields null, which is
                // not equal to true.
                if (target.DistractionSource?.IsNotApplicable != true)
                {
                    report
                        .AddRecord(ValidationStatus.Rejection)
                        .ForRule(this)
                        .AddTarget(target, nameof(target.DistractionSource))
                        .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.DistractionSource)} must be Not Applicable if {nameof(target.DistractionAction)} is No.");
                }
            }
        }
    }
}
