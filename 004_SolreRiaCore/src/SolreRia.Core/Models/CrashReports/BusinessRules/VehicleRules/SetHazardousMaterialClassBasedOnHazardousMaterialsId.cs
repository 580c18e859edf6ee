/*
 * Ties HazardousMaterialClass to the IsHazardousMaterialsIdNotApplicable flag, the property
 * registered with the base.
 */
using SolreRia.Core.Models.CrashReports;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules
{
    public class SetHazardousMaterialClassBasedOnHazardousMaterialsId : CrashReportChildBusinessRuleBase<Vehicle>
    {
        public SetHazardousMaterialClassBasedOnHazardousMaterialsId(IReferenceDataCache referenceDataCache) : base(referenceDataCache, nameof(Vehicle.IsHazardousMaterialsIdNotApplicable)) { }

        protected override void ApplyRule(Vehicle model, ReferenceDataFilter referenceData)
        {
            // A set flag makes the class NotApplicable. A cleared flag removes only a
            // NotApplicable class, so a real class chosen earlier survives turning the flag off.
            if (model.IsHazardousMaterialsIdNotApplicable)
                model.HazardousMaterialClass = referenceData.GetNotApplicable<HazardousMaterialClass>();
            else if (model.HazardousMaterialClass?.IsNotApplicable == true)
                model.HazardousMaterialClass = null;
        }
    }
}
