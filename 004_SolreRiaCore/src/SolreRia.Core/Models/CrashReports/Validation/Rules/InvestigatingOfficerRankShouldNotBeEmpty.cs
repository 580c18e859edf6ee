/*
 * Warns when the investigating officer's rank is missing, adding one Warning record targeting
 * InvestigatingOfficerRank.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    using System.Collections.Generic;
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;

    public class InvestigatingOfficerRankShouldNotBeEmpty : ValidationRuleBase<CrashReport>
    {
        public InvestigatingOfficerRankShouldNotBeEmpty(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            // Whitespace-only text counts as empty. A missing rank is only a Warning, so it is
            // reported as a warning rather than an error.
            if (string.IsNullOrWhiteSpace(target.InvestigatingOfficerRank))
            {
                report.AddRecord(ValidationStatus.Warning)
                    .ForRule(this)
                    .AddTarget(target, nameof(CrashReport.InvestigatingOfficerRank))
                    .Append("You should enter the rank of the investigating officer.");
            }
        }
    }
}
