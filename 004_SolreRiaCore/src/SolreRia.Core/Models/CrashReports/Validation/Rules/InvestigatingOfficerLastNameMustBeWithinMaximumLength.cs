/*
 * Applies a maximum length check to the investigating officer's last name.
 * MaximumLengthValidationRuleBase does the check, using the property name passed at construction
 * and the value from GetValue.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;

    public class InvestigatingOfficerLastNameMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<CrashReport>
    {
        public InvestigatingOfficerLastNameMustBeWithinMaximumLength(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider, nameof(CrashReport.InvestigatingOfficerLastName))
        {
        }

        protected override string GetValue(CrashReport target) => target.InvestigatingOfficerLastName;
    }
}
