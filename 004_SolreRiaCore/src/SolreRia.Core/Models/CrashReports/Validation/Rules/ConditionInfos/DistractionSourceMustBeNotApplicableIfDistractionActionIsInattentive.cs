/*
 * Flags a distraction source other than Not Applicable when the distraction action is inattentive.
 * Records without an action are skipped. The severity of the single record depends on the current
 * date: it is a Warning up to a fixed cutoff and a Rejection after it.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.ConditionInfos
{
    using SolreRia.Core.Models.CrashReports.ReferenceData;

    public class DistractionSourceMustBeNotApplicableIfDistractionActionIsInattentive : ValidationRuleBase<ConditionInfo>
    {
        public DistractionSourceMustBeNotApplicableIfDistractionActionIsInattentive(IMetadataProvider<ConditionInfo> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(ConditionInfo target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.DistractionAction == null)
            {
                return;
            }

            if (target.DistractionAction.IsInattentive)
            {
                // Comparing with true makes a missing source fail too, because
                // null?.IsNotApplicable is null and null != true.
                if (target.DistractionSource?.IsNotApplicable != true)
                {
                    // DateTime.Today is evaluated at run time, so the same record can be a Warning
                    // one day and a Rejection the next. On the cutoff day itself it is still a
                    // Warning, because the comparison is strictly greater.
                    report
                        .AddRecord(DateTime.Today > new DateTime(2022, 10, 1) ? ValidationStatus.Rejection : ValidationStatus.Warning)
                        .ForRule(this)
                        .AddTarget(target, nameof(target.DistractionSource))
                        .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.DistractionSource)} must be not applicable when {nameof(target.DistractionAction)} is Inattentive");
                }
            }
        }
    }
}
