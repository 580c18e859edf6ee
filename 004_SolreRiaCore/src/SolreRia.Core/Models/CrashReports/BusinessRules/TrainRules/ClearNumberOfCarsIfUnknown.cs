/*
 * Nulls the number of cars while that count is flagged unknown, keeping the flag and a stored
 * count from both being present.
 */
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.TrainRules;

public class ClearNumberOfCarsIfUnknown : CrashReportChildBusinessRuleBase<Train>
{
    public ClearNumberOfCarsIfUnknown(IReferenceDataCache referenceDataCache) : base(referenceDataCache, nameof(Train.IsNumberOfCarsUnknown))
    {
    }

    protected override void ApplyRule(Train model, ReferenceDataFilter referenceData)
    {
        if (model.IsNumberOfCarsUnknown)
        {
            model.NumberOfCars = null;
        }
    }
}
