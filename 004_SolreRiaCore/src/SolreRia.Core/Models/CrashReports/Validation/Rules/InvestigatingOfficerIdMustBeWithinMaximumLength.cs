/*
 * Applies a maximum length check to the investigating officer's ID. The base class receives the
 * property name at construction and reads the value through GetValue.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;

    public class InvestigatingOfficerIdMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<CrashReport>
    {
        public InvestigatingOfficerIdMustBeWithinMaximumLength(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider, nameof(CrashReport.InvestigatingOfficerId))
        {
        }

        protected override string GetValue(CrashReport target) => target.InvestigatingOfficerId;
    }
}
