/*
 * Drops a SequenceOfEventsItem's EventDescription unless the chosen Event reference entry needs a
 * description.
 */
namespace SolreRia.Core.Models.CrashReports.BusinessRules.SequenceOfEventsItemRules
{
    public class ClearEventDescriptionIfNotRequired : CrashReportChildBusinessRuleBase<SequenceOfEventsItem>
    {
        public ClearEventDescriptionIfNotRequired(ECrash.Core.Models.ReferenceData.IReferenceDataCache referenceDataCache) : base(referenceDataCache, new string[] { "Event" })
        {
        }
        protected override void ApplyRule(SequenceOfEventsItem model, ECrash.Core.Models.ReferenceData.ReferenceDataFilter referenceData)
        {
            // A null event counts as not needing a description, so clearing the event also clears
            // its text.
            if (model.Event == null || !model.Event.RequiresDescription)
            {
                model.EventDescription = null;
            }
        }
    }
}
