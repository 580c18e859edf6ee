/*
 * Rule for ConditionInfo that checks the DrugTestResults list for null items. The base class
 * receives the property name, and this override supplies the list.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.ConditionInfos
{
    public class DrugTestResultsCannotContainNull : ListCannotContainNullValidationRuleBase<ConditionInfo>
    {
        public DrugTestResultsCannotContainNull(IMetadataProvider<ConditionInfo> metadataProvider) :
            base(metadataProvider, nameof(ConditionInfo.DrugTestResults))
        {

        }

        protected override IList GetValue(ConditionInfo target)
        {
            return target.DrugTestResults;
        }
    }
}
