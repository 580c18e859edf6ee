/*
 * Supplies a crash report's IntersectingRoadType text to MaximumLengthValidationRuleBase, which
 * checks the length under the property name passed to its constructor.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class IntersectingRoadTypeMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<CrashReport>
    {
        public IntersectingRoadTypeMustBeWithinMaximumLength(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider, nameof(CrashReport.IntersectingRoadType))
        {
        }

        /// <summary>
        /// Returns the raw value, which may be null. The base decides how a null value is treated.
        /// </summary>
        protected override string GetValue(CrashReport target)
        {
            return target.IntersectingRoadType;
        }
    }
}
