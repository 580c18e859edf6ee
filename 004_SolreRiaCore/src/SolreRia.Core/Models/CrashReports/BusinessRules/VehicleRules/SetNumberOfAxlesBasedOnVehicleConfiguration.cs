/*
 * Fixes NumberOfAxles at 2 when the VehicleConfiguration registered with the base reports
 * HasTwoAxles.
 */
using SolreRia.Core.Models.CrashReports;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules
{
    public class SetNumberOfAxlesBasedOnVehicleConfiguration : CrashReportChildBusinessRuleBase<Vehicle>
    {
        public SetNumberOfAxlesBasedOnVehicleConfiguration(IReferenceDataCache referenceDataCache) : base(referenceDataCache, nameof(Vehicle.VehicleConfiguration)) { }

        protected override void ApplyRule(Vehicle model, ReferenceDataFilter referenceData)
        {
            // The unknown flag is cleared together with the count so the two never disagree. Other
            // configurations leave both fields as they were.
            if (model.VehicleConfiguration?.HasTwoAxles == true)
            {
                model.IsNumberOfAxlesUnknown = false;
                model.NumberOfAxles = 2;
            }
        }
    }
}
