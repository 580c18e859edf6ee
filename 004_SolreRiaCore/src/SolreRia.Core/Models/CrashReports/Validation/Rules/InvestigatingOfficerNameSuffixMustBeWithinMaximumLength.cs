/*
 * Applies a maximum length check to the investigating officer's name suffix. The base class gets
 * the property name at construction and reads the value through GetValue.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;

    public class InvestigatingOfficerNameSuffixMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<CrashReport>
    {
        public InvestigatingOfficerNameSuffixMustBeWithinMaximumLength(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider, nameof(CrashReport.InvestigatingOfficerNameSuffix))
        {
        }

        protected override string GetValue(CrashReport target) => target.InvestigatingOfficerNameSuffix;
    }
}
