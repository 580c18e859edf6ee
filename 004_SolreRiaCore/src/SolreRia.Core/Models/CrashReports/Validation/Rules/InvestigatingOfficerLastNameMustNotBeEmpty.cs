/*
 * Requires the investigating officer's last name, adding one Error record targeting that property
 * when it is missing.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    using System.Collections.Generic;
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;

    public class InvestigatingOfficerLastNameMustNotBeEmpty : ValidationRuleBase<CrashReport>
    {
        public InvestigatingOfficerLastNameMustNotBeEmpty(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            // Null, empty and whitespace-only names all count as missing. This rule is stricter
            // than the first-name rule, which only warns.
            if (string.IsNullOrWhiteSpace(target.InvestigatingOfficerLastName))
            {
                report.AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(CrashReport.InvestigatingOfficerLastName))
                    .Append("You must enter the last name of the investigating officer.");
            }
        }
    }
}
