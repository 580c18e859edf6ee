/*
 * Requires the investigating officer's badge/ID number, adding one Error record targeting
 * InvestigatingOfficerId when it is absent.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    using System.Collections.Generic;
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;

    public class InvestigatingOfficerIdMustNotBeEmpty : ValidationRuleBase<CrashReport>
    {
        public InvestigatingOfficerIdMustNotBeEmpty(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            // Null, empty and whitespace-only IDs all fail, so an ID of spaces cannot slip through
            // as filled in.
            if (string.IsNullOrWhiteSpace(target.InvestigatingOfficerId))
            {
                report.AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(CrashReport.InvestigatingOfficerId))
                    .Append("You must enter the badge/ID number of the investigating officer.");
            }
        }
    }
}
