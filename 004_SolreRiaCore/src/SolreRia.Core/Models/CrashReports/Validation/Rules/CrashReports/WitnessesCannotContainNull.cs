/*
 * Supplies a crash report's Witnesses list to ListCannotContainNullValidationRuleBase, which does
 * the checking. This class only picks the property and names it.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class WitnessesCannotContainNull : ListCannotContainNullValidationRuleBase<CrashReport>
    {
        /// <summary>
        /// nameof keeps the name passed to the base in step with the property that GetValue reads.
        /// </summary>
        public WitnessesCannotContainNull(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider, nameof(CrashReport.Witnesses))
        {
        }

        protected override IList GetValue(CrashReport target)
        {
            return target.Witnesses;
        }
    }
}
