/*
 * Applies a maximum length check to the investigating officer's first name.
 * MaximumLengthValidationRuleBase does the check, given the property name at construction and the
 * value through GetValue.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;

    public class InvestigatingOfficerFirstNameMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<CrashReport>
    {
        public InvestigatingOfficerFirstNameMustBeWithinMaximumLength(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider, nameof(CrashReport.InvestigatingOfficerFirstName))
        {
        }

        protected override string GetValue(CrashReport target) => target.InvestigatingOfficerFirstName;
    }
}
