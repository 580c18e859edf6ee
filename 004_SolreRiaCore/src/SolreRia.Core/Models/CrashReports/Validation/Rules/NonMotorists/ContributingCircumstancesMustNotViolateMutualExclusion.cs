/*
 * Connects non-motorist contributing circumstances to the shared mutual-exclusion base rule by
 * supplying the field name and the list to inspect. The exclusion checks themselves come from that
 * base.
 */
using System.Collections.Generic;

using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists
{
    public class ContributingCircumstancesMustNotViolateMutualExclusion : MutualExclusionValidationRuleBase<NonMotorist, NonMotoristContributingCircumstance>
    {
        public ContributingCircumstancesMustNotViolateMutualExclusion(IMetadataProvider<NonMotorist> metadataProvider)

            : base(metadataProvider)

        {
        }

        /// <summary>
        /// nameof keeps the reported field name in step with the property if it is renamed.
        /// </summary>
        protected override string FieldName => nameof(NonMotorist.ContributingCircumstances);

        protected override IList<NonMotoristContributingCircumstance> GetList(NonMotorist target)
        {
            return target.ContributingCircumstances;
        }
    }
}
