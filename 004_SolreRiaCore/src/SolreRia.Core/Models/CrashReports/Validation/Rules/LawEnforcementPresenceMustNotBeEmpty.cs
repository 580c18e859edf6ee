/*
 * Requires an answer for law enforcement presence, adding one Error record targeting
 * LawEnforcementPresence when it is null.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;

    public class LawEnforcementPresenceMustNotBeEmpty : ValidationRuleBase<CrashReport>
    {
        public LawEnforcementPresenceMustNotBeEmpty(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, System.Collections.Generic.IDictionary<string, object> context)
        {
            // Only null fails. Every selected value, including a No answer, satisfies the rule.
            if (target.LawEnforcementPresence == null)
            {
                report.AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(CrashReport.LawEnforcementPresence))
                    .Append("You must indicate whether law enforcement was present within the work zone.");
            }
        }
    }
}
