using ECrash.Core.Models.Document;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules
{
    /// <summary>
    /// Mirror of the not-applicable rule: when IsHazardousMaterialsIdUnknown is true, the
    /// not-applicable flag is reset and the HazardousMaterialsId cleared.
    /// </summary>
    public class ClearHazardousMaterialsIdIfUnknown : CrashReportChildBusinessRuleBase<Vehicle>
    {
        public ClearHazardousMaterialsIdIfUnknown(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(Vehicle.IsHazardousMaterialsIdUnknown))
        {
        }

        protected override void ApplyRule(Vehicle model, ReferenceDataFilter referenceData)
        {
            // Clear the Hazardous Materials ID if unknown
            if (model.IsHazardousMaterialsIdUnknown)
            {
                // Reset so that unknown and not-applicable cannot stand together for the same
                // vehicle's ID.
                model.IsHazardousMaterialsIdNotApplicable = false;
                model.HazardousMaterialsId = null;
            }
        }
    }
}
