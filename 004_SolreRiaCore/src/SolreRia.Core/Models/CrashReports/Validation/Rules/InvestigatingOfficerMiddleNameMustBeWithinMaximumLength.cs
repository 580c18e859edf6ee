/*
 * Applies a maximum length check to the investigating officer's middle name. The base class gets
 * the property name at construction and the value through GetValue.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;

    public class InvestigatingOfficerMiddleNameMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<CrashReport>
    {
        public InvestigatingOfficerMiddleNameMustBeWithinMaximumLength(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider, nameof(CrashReport.InvestigatingOfficerMiddleName))
        {
        }

        protected override string GetValue(CrashReport target) => target.InvestigatingOfficerMiddleName;
    }
}
