/*
 * Clears a non-motorist's contributing-circumstances description when none of the selected
 * circumstances in the list asks for a description.
 */
using ECrash.Core.Models.ReferenceData;
using System.Linq;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.NonMotoristRules
{
    public class ClearContributingCircumstancesDescriptionIfNotRequired : CrashReportValueCollectionBusinessRuleBase<NonMotorist,
            NonMotoristContributingCircumstanceList, CrashReports.ReferenceData.NonMotoristContributingCircumstance>
    {
        public ClearContributingCircumstancesDescriptionIfNotRequired(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache)
        {
        }

        protected override void ApplyRule(
            NonMotorist model,
            NonMotoristContributingCircumstanceList collection,
            ReferenceDataFilter referenceData)
        {
            // Any returns false on an empty list, so removing every circumstance also clears the
            // text; with two entries where one requires a description, the text is kept.
            if (!collection.Any(x => x.RequiresDescription))
            {
                model.ContributingCircumstancesDescription = null;
            }
        }
    }
}
