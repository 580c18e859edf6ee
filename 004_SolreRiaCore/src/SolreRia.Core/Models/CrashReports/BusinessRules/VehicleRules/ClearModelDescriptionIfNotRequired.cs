/*
 * Keeps ModelDescription only beside a Model entry that has RequiresDescription true, and empties
 * it otherwise.
 */
using ECrash.Core.Models.Document;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules
{
    public class ClearModelDescriptionIfNotRequired : CrashReportChildBusinessRuleBase<Vehicle>
    {
        public ClearModelDescriptionIfNotRequired(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(Vehicle.Model))
        {
        }

        protected override void ApplyRule(Vehicle model, ReferenceDataFilter referenceData)
        {
            // Clear the description if not required
            if (model.Model == null || !model.Model.RequiresDescription)
            {
                // Also reached when Model is null, which the first half of the condition catches
                // before RequiresDescription is read.
                model.ModelDescription = null;
            }
        }
    }
}
