/*
 * Supplies a crash report's Trains list to ListCannotContainNullValidationRuleBase, which does the
 * checking. This class only picks the property and names it.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class TrainsCannotContainNull : ListCannotContainNullValidationRuleBase<CrashReport>
    {
        /// <summary>
        /// nameof keeps the name passed to the base in step with the property that GetValue reads.
        /// </summary>
        public TrainsCannotContainNull(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider, nameof(CrashReport.Trains))
        {
        }

        protected override IList GetValue(CrashReport target)
        {
            return target.Trains;
        }
    }
}
