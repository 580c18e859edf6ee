/*
 * Applies a maximum length check to the investigating officer's rank. The base class receives the
 * property name and reads the value through GetValue.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;

    public class InvestigatingOfficerRankMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<CrashReport>
    {
        public InvestigatingOfficerRankMustBeWithinMaximumLength(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider, nameof(CrashReport.InvestigatingOfficerRank))
        {
        }

        protected override string GetValue(CrashReport target) => target.InvestigatingOfficerRank;
    }
}
