/*
 * Drops a vehicle's BodyTypeDescription whenever its BodyType is null or is an entry whose
 * RequiresDescription is false.
 */
using ECrash.Core.Models.Document;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules
{
    public class ClearBodyTypeDescriptionIfNotRequired : CrashReportChildBusinessRuleBase<Vehicle>
    {
        public ClearBodyTypeDescriptionIfNotRequired(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(Vehicle.BodyType))
        {
        }

        protected override void ApplyRule(Vehicle model, ReferenceDataFilter referenceData)
        {
            // Clear the description if not required
            if (model.BodyType == null || !model.BodyType.RequiresDescription)
            {
                // Switching from a body type that needs a description to one that does not
                // discards the text typed earlier.
                model.BodyTypeDescription = null;
            }
        }
    }
}
