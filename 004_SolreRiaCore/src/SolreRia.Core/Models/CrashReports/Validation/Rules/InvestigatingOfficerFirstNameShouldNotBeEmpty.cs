/*
 * Warns when the investigating officer's first name is missing, adding one Warning record
 * targeting that property.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    using System.Collections.Generic;
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;

    public class InvestigatingOfficerFirstNameShouldNotBeEmpty : ValidationRuleBase<CrashReport>
    {
        public InvestigatingOfficerFirstNameShouldNotBeEmpty(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            // IsNullOrWhiteSpace treats null, "" and a name made only of spaces alike, so all
            // three warn. A missing first name is a Warning, while a missing last name is an Error
            // in its own rule.
            if (string.IsNullOrWhiteSpace(target.InvestigatingOfficerFirstName))
            {
                report.AddRecord(ValidationStatus.Warning)
                    .ForRule(this)
                    .AddTarget(target, nameof(CrashReport.InvestigatingOfficerFirstName))
                    .Append("You should enter the first name or initial of the investigating officer.");
            }
        }
    }
}
