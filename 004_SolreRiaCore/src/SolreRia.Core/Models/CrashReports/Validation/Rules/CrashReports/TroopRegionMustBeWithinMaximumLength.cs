/*
 * Supplies a crash report's TroopRegion to MaximumLengthValidationRuleBase, which checks the
 * length under the property name passed to its constructor.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class TroopRegionMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<CrashReport>
    {
        public TroopRegionMustBeWithinMaximumLength(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider, nameof(CrashReport.TroopRegion))
        {
        }

        /// <summary>
        /// Returns the raw value, which may be null. The base decides how null is treated.
        /// </summary>
        protected override string GetValue(CrashReport target)
        {
            return target.TroopRegion;
        }
    }
}
