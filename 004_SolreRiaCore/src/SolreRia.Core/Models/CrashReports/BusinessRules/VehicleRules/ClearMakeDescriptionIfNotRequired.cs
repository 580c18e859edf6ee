/*
 * Keeps MakeDescription only while the vehicle's Make is set and has RequiresDescription true.
 */
using ECrash.Core.Models.Document;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules
{
    public class ClearMakeDescriptionIfNotRequired : CrashReportChildBusinessRuleBase<Vehicle>
    {
        public ClearMakeDescriptionIfNotRequired(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(Vehicle.Make))
        {
        }

        protected override void ApplyRule(Vehicle model, ReferenceDataFilter referenceData)
        {
            // Clear the description if not required
            if (model.Make == null || !model.Make.RequiresDescription)
            {
                // A missing Make also lands here, because the null check short-circuits before
                // RequiresDescription is read.
                model.MakeDescription = null;
            }
        }
    }
}
