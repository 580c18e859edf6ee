/*
 * Drops a TrainPassenger's free-text RaceDescription unless the chosen Race reference entry needs
 * a description.
 */
namespace SolreRia.Core.Models.CrashReports.BusinessRules.TrainPassengerRules
{
    public class ClearRaceDescriptionIfNotRequired : CrashReportChildBusinessRuleBase<TrainPassenger>
    {
        public ClearRaceDescriptionIfNotRequired(ECrash.Core.Models.ReferenceData.IReferenceDataCache referenceDataCache) : base(referenceDataCache, new string[] { "Race" })
        {
        }
        protected override void ApplyRule(TrainPassenger model, ECrash.Core.Models.ReferenceData.ReferenceDataFilter referenceData)
        {
            // A null race counts as not needing a description, so clearing the race also clears
            // its text.
            if (model.Race == null || !model.Race.RequiresDescription)
            {
                model.RaceDescription = null;
            }
        }
    }
}
