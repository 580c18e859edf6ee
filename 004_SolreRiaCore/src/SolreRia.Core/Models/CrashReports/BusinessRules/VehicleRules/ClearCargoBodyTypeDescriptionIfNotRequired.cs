/*
 * Clears a vehicle's CargoBodyTypeDescription unless a CargoBodyType is chosen and that entry has
 * RequiresDescription set.
 */
using ECrash.Core.Models.Document;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules
{
    public class ClearCargoBodyTypeDescriptionIfNotRequired : CrashReportChildBusinessRuleBase<Vehicle>
    {
        public ClearCargoBodyTypeDescriptionIfNotRequired(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(Vehicle.CargoBodyType))
        {
        }

        protected override void ApplyRule(Vehicle model, ReferenceDataFilter referenceData)
        {
            // Clear the description if not required
            if (model.CargoBodyType == null || !model.CargoBodyType.RequiresDescription)
            {
                // Removing the cargo body type entirely also lands here, because the null check
                // comes first and short-circuits the RequiresDescription read.
                model.CargoBodyTypeDescription = null;
            }
        }
    }
}
