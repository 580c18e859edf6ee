/*
 * Drops a passenger's race description unless a race is chosen and its reference entry requires a
 * description.
 */
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.PassengerRules
{
    public class ClearRaceDescriptionIfNotRequired : CrashReportChildBusinessRuleBase<Passenger>
    {
        public ClearRaceDescriptionIfNotRequired(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(Passenger.Race))
        {
        }

        protected override void ApplyRule(Passenger model, ReferenceDataFilter referenceData)
        {
            // A null race is treated the same as an entry without RequiresDescription, so the text
            // is cleared either way.
            if (model.Race == null || !model.Race.RequiresDescription)
            {
                model.RaceDescription = null;
            }
        }
    }
}
