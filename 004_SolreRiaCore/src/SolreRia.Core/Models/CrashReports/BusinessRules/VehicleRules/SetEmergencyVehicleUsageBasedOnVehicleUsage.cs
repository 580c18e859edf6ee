/*
 * Sets EmergencyVehicleUsage to NotApplicable when VehicleUsage, the property registered with the
 * base, becomes No.
 */
using SolreRia.Core.Models.CrashReports;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules
{
    public class SetEmergencyVehicleUsageBasedOnVehicleUsage : CrashReportChildBusinessRuleBase<Vehicle>
    {
        public SetEmergencyVehicleUsageBasedOnVehicleUsage(IReferenceDataCache referenceDataCache, params string[] properties) : base(referenceDataCache, nameof(Vehicle.VehicleUsage)) { }

        protected override void ApplyRule(Vehicle model, ReferenceDataFilter referenceData)
        {
            // Only the No case acts. Any other usage, or null, leaves EmergencyVehicleUsage as it
            // was, including an earlier NotApplicable.
            if (model.VehicleUsage?.IsNo == true)
                model.EmergencyVehicleUsage = referenceData.GetNotApplicable<EmergencyVehicleUsage>();
        }
    }
}
