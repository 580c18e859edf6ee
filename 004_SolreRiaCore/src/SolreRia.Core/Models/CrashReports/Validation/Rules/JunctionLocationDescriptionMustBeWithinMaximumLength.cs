/*
 * Applies a maximum length check to the junction location description. The base class gets the
 * property name and reads the value through GetValue.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;

    public class JunctionLocationDescriptionMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<CrashReport>
    {
        public JunctionLocationDescriptionMustBeWithinMaximumLength(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider, nameof(CrashReport.JunctionLocationDescription))
        {
        }

        protected override string GetValue(CrashReport target) => target.JunctionLocationDescription;
    }
}
