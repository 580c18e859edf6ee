/*
 * Hands the work zone circumstance description to the maximum-length base rule, giving it the
 * property name through the constructor and the current value through GetValue.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class WorkZoneCircumstanceDescriptionMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<CrashReport>
    {
        public WorkZoneCircumstanceDescriptionMustBeWithinMaximumLength(IMetadataProvider<CrashReport> metadataProvider)
            : base(metadataProvider, nameof(CrashReport.WorkZoneCircumstanceDescription))
        {
        }

        protected override string GetValue(CrashReport target)
        {
            return target.WorkZoneCircumstanceDescription;
        }
    }
}
