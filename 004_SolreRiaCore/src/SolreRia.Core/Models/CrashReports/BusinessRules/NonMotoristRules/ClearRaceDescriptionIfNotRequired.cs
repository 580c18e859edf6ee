/*
 * Drops a non-motorist's race description unless a race is chosen and its reference entry requires
 * a description.
 */
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.NonMotoristRules
{
    public class ClearRaceDescriptionIfNotRequired : CrashReportChildBusinessRuleBase<NonMotorist>
    {
        public ClearRaceDescriptionIfNotRequired(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(NonMotorist.Race))
        {
        }

        protected override void ApplyRule(NonMotorist model, ReferenceDataFilter referenceData)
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
