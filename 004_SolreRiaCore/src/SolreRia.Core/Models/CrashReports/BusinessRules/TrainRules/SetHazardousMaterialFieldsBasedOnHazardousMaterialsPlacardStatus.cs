/*
 * Derives a Train's hazardous material fields from its HazardousMaterialsPlacardStatus. HadPlacard
 * decides the material id flag and the material class, and HadHazardousMaterials decides the
 * release value. Values that were filled in automatically as not applicable are reset to null when
 * the status no longer calls for them.
 */
namespace SolreRia.Core.Models.CrashReports.BusinessRules.TrainRules
{
    public class SetHazardousMaterialFieldsBasedOnHazardousMaterialsPlacardStatus : CrashReportChildBusinessRuleBase<Train>
    {
        public SetHazardousMaterialFieldsBasedOnHazardousMaterialsPlacardStatus(ECrash.Core.Models.ReferenceData.IReferenceDataCache referenceDataCache) : base(referenceDataCache, new string[]
        {
            "HazardousMaterialsPlacardStatus"
        })
        {
        }
        protected override void ApplyRule(Train model, ECrash.Core.Models.ReferenceData.ReferenceDataFilter referenceData)
        {
            // A null train or a null status returns early, so no field is changed until a status
            // is chosen.
            if (model?.HazardousMaterialsPlacardStatus == null)
            {
                return;
            }
            // set the hazardous material fields based on the placard and hazardous materials status
            if (!model.HazardousMaterialsPlacardStatus.HadPlacard)
            {
                // Without a placard, the id is flagged not applicable and the class is set to the
                // filter's not-applicable entry.
                model.IsHazardousMaterialsIdNotApplicable = true;
                model.HazardousMaterialClass = referenceData.GetNotApplicable<Models.CrashReports.ReferenceData.HazardousMaterialClass>();
            }
            else
            {
                model.IsHazardousMaterialsIdNotApplicable = false;
                // With a placard, only a class that is not applicable is cleared, so a real class
                // the user picked is kept.
                if (model.HazardousMaterialClass?.IsNotApplicable == true)
                {
                    model.HazardousMaterialClass = null;
                }
            }
            // Release follows the same pattern: not applicable when there were no hazardous
            // materials, and reset from not applicable to null when there were.
            if (!model.HazardousMaterialsPlacardStatus.HadHazardousMaterials)
            {
                model.HazardousMaterialRelease = referenceData.GetNotApplicable<Models.CrashReports.ReferenceData.HazardousMaterialRelease>();
            }
            else if (model.HazardousMaterialRelease?.IsNotApplicable == true)
            {
                model.HazardousMaterialRelease = null;
            }
        }
    }
}
