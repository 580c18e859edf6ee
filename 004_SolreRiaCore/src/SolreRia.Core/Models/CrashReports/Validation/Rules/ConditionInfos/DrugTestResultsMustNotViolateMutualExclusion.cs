/*
 * Plugs the condition record's drug test results into the shared mutual-exclusion rule. FieldName
 * names the property for the base class, and GetList hands the base class the list whose entries
 * it compares.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.ConditionInfos
{
    using System.Collections.Generic;
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;
    using SolreRia.Core.Models.CrashReports.ReferenceData;

    public class DrugTestResultsMustNotViolateMutualExclusion : MutualExclusionValidationRuleBase<ConditionInfo, DrugTestResult>
    {
        public DrugTestResultsMustNotViolateMutualExclusion(IMetadataProvider<ConditionInfo> metadataProvider) : base(metadataProvider)
        {
        }

        protected override string FieldName => nameof(ConditionInfo.DrugTestResults);

        protected override IList<DrugTestResult> GetList(ConditionInfo target)
        {
            return target.DrugTestResults;
        }
    }
}
