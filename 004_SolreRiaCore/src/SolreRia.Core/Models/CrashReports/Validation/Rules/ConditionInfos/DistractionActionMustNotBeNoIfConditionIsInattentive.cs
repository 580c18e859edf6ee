/*
 * Warns when any listed condition is inattentive while the distraction action is flagged as no
 * distraction or unknown. A missing condition list and a missing action both end the check without
 * a record. The rule adds at most one Warning per condition record.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.ConditionInfos
{
    using System.Linq;
    using SolreRia.Core.Models.CrashReports.ReferenceData;

    public class DistractionActionMustNotBeNoIfConditionIsInattentive : ValidationRuleBase<ConditionInfo>
    {
        public DistractionActionMustNotBeNoIfConditionIsInattentive(IMetadataProvider<ConditionInfo> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(ConditionInfo target, ValidationReport report, IDictionary<string, object> context)
        {
            // A null or empty Conditions list returns before Any runs, so the lambda never sees a
            // null list.
            if (target.Conditions == null || target.Conditions.Count == 0)
            {
                return;
            }

            if (target.DistractionAction == null)
            {
                return;
            }

            // One inattentive entry is enough. For example, two conditions where only the second
            // has IsInattentive set, together with an action flagged IsUnknown, still yield the
            // warning.
            if (target.Conditions.Any(x => x.IsInattentive))
            {
                if (target.DistractionAction.IsNo || target.DistractionAction.IsUnknown)
                {
                    report
                        .AddRecord(ValidationStatus.Warning)
                        .ForRule(this)
                        .AddTarget(target, nameof(target.DistractionAction))
                        .Append("The Distraction Action for " + MetadataProvider.GetHumanReadableDescription(target) + " must not be \"Not distracted\" or \"Unknown if distracted\" if Condition is \"Inattentive/distracted\".");
                }
            }
        }
    }
}
