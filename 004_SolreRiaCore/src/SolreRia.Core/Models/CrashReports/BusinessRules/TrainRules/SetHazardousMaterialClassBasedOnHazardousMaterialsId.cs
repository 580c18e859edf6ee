/*
 * Keeps the hazardous material class in step with the ID's not-applicable flag: the flag forces
 * the reference "not applicable" class, and clearing the flag removes that class again.
 */
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.TrainRules;

public class SetHazardousMaterialClassBasedOnHazardousMaterialsId : CrashReportChildBusinessRuleBase<Train>
{
    public SetHazardousMaterialClassBasedOnHazardousMaterialsId(IReferenceDataCache referenceDataCache) : base(referenceDataCache,
        nameof(Train.IsHazardousMaterialsIdNotApplicable))
    {
    }

    protected override void ApplyRule(Train model, ReferenceDataFilter referenceData)
    {
        if (model.IsHazardousMaterialsIdNotApplicable)
        {
            // The class comes from the reference data filter, so it matches whatever entry that
            // filter marks as not applicable.
            model.HazardousMaterialClass = referenceData.GetNotApplicable<HazardousMaterialClass>();
        }
        else if (model.HazardousMaterialClass?.IsNotApplicable ?? false)
        {
            // Only a leftover not-applicable class is removed; a null class yields false through
            // the ?? operator, and any real class is left in place.
            model.HazardousMaterialClass = null;
        }
    }
}
