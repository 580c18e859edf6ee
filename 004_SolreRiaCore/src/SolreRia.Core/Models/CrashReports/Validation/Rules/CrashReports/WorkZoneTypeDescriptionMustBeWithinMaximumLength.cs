/*
 * Supplies a crash report's WorkZoneTypeDescription to MaximumLengthValidationRuleBase, which
 * checks the length under the property name passed to its constructor.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class WorkZoneTypeDescriptionMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<CrashReport>
    {
        public WorkZoneTypeDescriptionMustBeWithinMaximumLength(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider, nameof(CrashReport.WorkZoneTypeDescription))
        {
        }

        /// <summary>
        /// Returns the raw value, which may be null. The base decides how null is treated.
        /// </summary>
        protected override string GetValue(CrashReport target)
        {
            return target.WorkZoneTypeDescription;
        }
    }
}
