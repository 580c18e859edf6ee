/*
 * Derives the hazardous-material fields from HazardousMaterialsPlacardStatus, the property
 * registered with the base. Two independent checks run in turn. HadPlacard drives the
 * ID-not-applicable flag and HazardousMaterialClass, and HadHazardousMaterials drives
 * HazardousMaterialRelease. Each check sets NotApplicable when its answer is false. When the
 * answer is true, it removes only a NotApplicable value left from before.
 */
using SolreRia.Core.Models.CrashReports;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules
{
    public class SetHazardousMaterialFieldsBasedOnHazardousMaterialsPlacardStatus : CrashReportChildBusinessRuleBase<Vehicle>
    {
        public SetHazardousMaterialFieldsBasedOnHazardousMaterialsPlacardStatus(IReferenceDataCache referenceDataCache) : base(referenceDataCache, nameof(Vehicle.HazardousMaterialsPlacardStatus)) { }

        protected override void ApplyRule(Vehicle model, ReferenceDataFilter referenceData)
        {
            // A null model or null status leaves every field untouched.
            if (model?.HazardousMaterialsPlacardStatus == null) return;

            // The class is set here directly as well as through the flag, matching what the
            // flag-driven rule does on its own.
            if (!model.HazardousMaterialsPlacardStatus.HadPlacard)
            {
                model.IsHazardousMaterialsIdNotApplicable = true;
                model.HazardousMaterialClass = referenceData.GetNotApplicable<HazardousMaterialClass>();
            }
            else
            {
                model.IsHazardousMaterialsIdNotApplicable = false;

                // If this was previously set to NotApplicable, clear it
                if (model.HazardousMaterialClass?.IsNotApplicable == true)
                    model.HazardousMaterialClass = null;
            }

            // This test is independent of the placard test above, so a status can mark the release
            // NotApplicable while keeping the class, or the reverse.
            if (!model.HazardousMaterialsPlacardStatus.HadHazardousMaterials)
                model.HazardousMaterialRelease = referenceData.GetNotApplicable<HazardousMaterialRelease>();
            else
            {
                // If this was previously set to NotApplicable, clear it
                if (model.HazardousMaterialRelease?.IsNotApplicable == true)
                    model.HazardousMaterialRelease = null;
            }
        }
    }
}
